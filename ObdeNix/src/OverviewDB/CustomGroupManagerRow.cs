/*
 * Subclasses the Xceed grid's group manager row so every variable in its text resolves to one
 * fixed string, whatever the base lookup returns.
 */
using System;
using Xceed.Grid;

namespace Lanrarex.Ixvario.UI.OverviewDB
{
    public class CustomGroupManagerRow : GroupManagerRow
    {
	    public CustomGroupManagerRow()
	    {
		    System.Console.Out.WriteLine("hmmm");
	    }

	    protected override string GetVariableText(string variableName)
	    {
		    string abc = base.GetVariableText(variableName);
		    abc = "hmmmm";
		    return abc;
	    }
    }
}
