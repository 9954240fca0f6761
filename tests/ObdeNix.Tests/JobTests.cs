using System.Windows.Forms;
using Xunit;

namespace ObdeNix.Tests
{
	/// <summary>The main window's jobs, each started from its menu handler after a login.</summary>
	[Collection("PlantSession")]
	public class JobTests
	{
		private readonly PlantSession session;

		public JobTests(PlantSession session)
		{
			this.session = session;
		}

		[Fact]
		public void PensOpensThePenScreen()
		{
			session.Click("miPens_Click");
			Assert.True(session.Get(() => session.Field<Control>("penCC1").Visible));
		}
	}
}
