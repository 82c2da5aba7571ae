using System;
using System.Windows.Forms;
using ComSystem.Drivers.FENROREX_XSEL;
using Xunit;

// WinForms under Mono wants one UI thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ComSystem.Drivers.FENROREX_XSEL.Tests
{
	public class DriverPropertyTests
	{
		[Fact]
		public void NewGUI_UnknownGroup_GivesNull()
		{
			Assert.Null(new DriverProperty().NewGUI(1, "guiunknown"));
		}
	}
}
