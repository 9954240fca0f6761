// Stand-in for NineRays.Reporting.DOM.Document (NineRays.Reporting.dll): a report template. This stand-in lays every
// report out the same way (see ReportGenerator), so a template only says that there is a report to make.
using System;

namespace NineRays.Reporting.DOM
{
    [Serializable]
    public class Document
    {
    }
}
