/*
 * Checks that NetScenario, given a file path, reports status, header name and type, and name/text
 * results, including for a missing file.
 */
using System.IO;
using Xunit;

namespace ZenviTor
{
	public class NetScenarioTests
	{
		[Fact]
		public void ReadsScenario()
		{
			string pScenPath = Path.GetTempFileName();
			// The first line splits into name and type, and each name=value line adds one result,
			// giving two here.
			File.WriteAllText(pScenPath, "Invoice form\nnumber=INV-7\ntotal=12.50 EUR\n");
			NetScenario pScenario = new NetScenario(pScenPath);

			Assert.Equal(NetScenarioStatus.txsOK, pScenario.Status);
			Assert.Equal("Invoice", pScenario.pName);
			Assert.Equal("form", pScenario.pType);
			Assert.Equal(2, pScenario.GetResultsCount());
			Assert.Equal("number", pScenario.GetResult(0).pName);
			Assert.Equal("INV-7", pScenario.GetResult(0).pText);
			Assert.Equal("total", pScenario.GetResult(1).pName);
			Assert.Equal("12.50 EUR", pScenario.GetResult(1).pText);
		}

		[Fact]
		public void MissingFile()
		{
			// A nonexistent path must yield that status and no results.
			NetScenario pScenario = new NetScenario("missing.scen");

			Assert.Equal(NetScenarioStatus.txsScenFileNotFound, pScenario.Status);
			Assert.Equal(0, pScenario.GetResultsCount());
		}
	}
};   // namespace ZenviTor
