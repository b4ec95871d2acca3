using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace ZenviTor
{
	public enum NetScenarioStatus
	{
		/// <summary>
		/// Error codes are negative and run consecutively from -2000 down; zero alone means
		/// success.
		/// </summary>
		txsOutputFileWriteError = -2010,
		txsOutputFileOpenError = -2009,
		txsScenRectIsObscured = -2008,
		txsScenWndIsMinimized = -2007,
		txsScenRectNotFound = -2006,
		txsScenAnchorNotFound = -2005,
		txsNoMatchedScen = -2004,
		txsScenIsIncorrect = -2003,
		txsScenGroupIsEmpty = -2002,
		txsScenFileNotFound = -2001,
		txsGeneralError	= -2000,
		txsOK = 0
	};

	public class NetScenarioText
	{
		public string pName;  // The name of result object
		public string pText;  // Textual result
	};

	public partial class NetScenario
	{
		public NetScenarioStatus Status;  // Overall status

		public string pName; // The name of finished scenario
		public string pType; // The type of finished scenario

		// Propietary members
		private ArrayList paResults;  // Actual data (of NetScenarioText type)

		// Central constructor
		public NetScenario(string pScenPath)
		{
			paResults = new ArrayList();

			// Status is set only here; an instance built with the parameterless constructor keeps
			// the default value 0, which reads as txsOK although nothing ran.
			Status = Exec(pScenPath);
		}

		// Default constructor - to simpify work with collections, etc
		public NetScenario()
		{
			paResults = new ArrayList();
		}

		public int GetResultsCount()
		{
			return paResults.Count;
		}

		public NetScenarioText GetResult(int i)
		{
			// Throws ArgumentOutOfRangeException when i is outside 0..GetResultsCount()-1; an
			// element not of NetScenarioText type comes back as null.
			return paResults[i] as NetScenarioText;
		}
	}
};   // namespace ZenviTor

internal class Module
{
	/// <summary>
	/// The name is resolved against the native library's exports at first call, not at load.
	/// </summary>
	[ DllImport("Scenario", CharSet=CharSet.Ansi,
	   SetLastError=false) ]unsafe

	public static extern int ScenarioFree(
	   ScenarioResults * results);

	[ DllImport("Scenario", CharSet=CharSet.Ansi,
	   SetLastError=false, ExactSpelling=false) ]unsafe

	public static extern int ScenarioExec(
	   ScenarioResults * results,
	   [ MarshalAs(UnmanagedType.LPStr) ]String scenPath);
} // Module

internal unsafe struct ScenarioResults
{
	public sbyte* pName;
	public sbyte* pType;
	public int nCount;
	public sbyte** paTexts;  // Name and text of each result, in pairs
}
