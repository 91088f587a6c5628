/*
 * Runs Main from a freshly loaded Program.dll under a chosen current culture and checks the
 * returned code. The filter argument is read from the source text, so the tests follow its
 * spelling.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Loader;
using System.Text.RegularExpressions;
using Xunit;

public class ProgramTests
{
	// The filter argument, as src/Program.cs spells it.
	static string Filter([CallerFilePath] string f = "") =>
		Regex.Match(File.ReadAllText(f + "/../../src/Program.cs"), "args\\[0\\] != \"(\\w+)\"").Groups[1].Value;

	// Program reads the culture once per load, so each run loads Program.dll afresh.
	static int Run(string culture, params string[] args)
	{
		CultureInfo.CurrentCulture = new CultureInfo(culture);
		// The true argument makes the context collectible, so Unload lets the next Run load
		// Program.dll again.
		var context = new AssemblyLoadContext(null, true);
		var main = context.LoadFromAssemblyPath(AppContext.BaseDirectory + "Program.dll")
			.GetType("EchoLang.Program")!.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static)!;
		try { return (int)main.Invoke(null, new object[] { args })!; }
		finally { context.Unload(); }
	}

	[Fact]
	public void NoArgumentGivesCurrentCulture()
	{
		Assert.Equal(1040, Run("it-IT"));
	}

	[Fact]
	public void FilterKeepsListedCultureElse1033()
	{
		Assert.Equal(1041, Run("ja-JP", Filter()));
		Assert.Equal(1033, Run("it-IT", Filter()));
	}

	[Fact]
	public void OtherArgumentsGiveCurrentCulture()
	{
		Assert.Equal(1040, Run("it-IT", Filter().ToLower()));
		// The filter argument is repeated here, so two arguments are passed.
		Assert.Equal(1040, Run("it-IT", Filter(), Filter()));
	}
}
