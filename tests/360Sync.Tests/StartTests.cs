using Xunit;

namespace Talnelia._360Sync.Tests
{
	public class StartTests
	{
		[Fact]
		public void WithoutAKeyAtThePromptTheProgramTimesOutWithItsCode()
		{
			string output;
			int code = ProgramRun.Run("", out output, input: "");

			Assert.Contains("Press Enter within 10 seconds", output);
			Assert.Contains("No key was pressed within 10 seconds", output);
			Assert.Equal(1, code);
		}
	}
}
