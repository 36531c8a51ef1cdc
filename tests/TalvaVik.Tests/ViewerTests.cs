using System;
using AxSeldaVia;
using Xunit;

namespace TalvaVik.Tests
{
	// The preview viewer's wrapper AxThsEBook; the viewer itself is tested through FormMain
	// (MainWindowPreviewTests: page, link clicks, text size).
	public class ViewerTests
	{
		[Fact]
		public void WrapperRefusesCallsBeforeTheControlIsCreated()
		{
			using (AxThsEBook axLoose = new AxThsEBook())
			{
				Exception ex = Assert.ThrowsAny<Exception>(() => axLoose.Source = "x");
				Assert.Equal("InvalidActiveXStateException", ex.GetType().Name);
			}
		}
	}
}
