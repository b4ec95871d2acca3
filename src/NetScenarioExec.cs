/*
 * Runs a scenario through Module, copies its name, type and text pairs, then frees the results.
 */
namespace ZenviTor
{
	public partial class NetScenario
	{
		private unsafe NetScenarioStatus Exec(string pScenPath)
		{
			ScenarioResults results = new ScenarioResults();
			int nCode = Module.ScenarioExec(&results, pScenPath);

			pName = new string(results.pName);
			pType = new string(results.pType);
			// Pairs sit flat in paTexts: entry 2*i is the name and 2*i+1 the text.
			for (int i = 0; i < results.nCount; i++)
				paResults.Add(new NetScenarioText { pName = new string(results.paTexts[2 * i]),
					pText = new string(results.paTexts[2 * i + 1]) });

			Module.ScenarioFree(&results);
			return (NetScenarioStatus)nCode;
		}
	}
};   // namespace ZenviTor
