using Xunit;
namespace UID02809B.Tests
{
	[Collection("site")]
	public class SmokeTests
	{
		private readonly Site _Site;
		public SmokeTests(Site oSite) { _Site = oSite; _Site.Fresh(); }

		[Fact]
		public void Page()
		{
			string cHtml = _Site.Get("ZZLiveBlock", "S1");
			Assert.Contains("<form", cHtml);
		}
	}
}
