namespace Lanrarex.Ixvario.UI.FarmDatabase
{
	/// <summary>
	/// Head of a printed report: its title, the search criteria the data was selected with, the
	/// report type text and the chart image. It is handed to the report generator as the "Header"
	/// data source.
	/// </summary>
	public class PrintHeader
	{
		private string title;
		private string searchCriteria;
		private string type;
		private System.Drawing.Image image;

		public PrintHeader(string title, string searchCriteria, string type, System.Drawing.Image image)
		{
			this.title = title;
			this.searchCriteria = searchCriteria;
			this.type = type;
			this.image = image;
		}
		public string Title
		{
			get{ return title;}
			set{ title = value;}
		}
		public string SearchCriteria
		{
			get{ return searchCriteria;}
			set{ searchCriteria = value;}
		}
		public string Type
		{
			get{ return type;}
			set{ type = value;}
		}
		public System.Drawing.Image Image
		{
			get{ return image;}
			set{ image = value;}
		}
	}
}
