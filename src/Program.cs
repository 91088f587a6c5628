using System.Globalization;
namespace EchoLang
{
    class Program
	{
		static int[] LangCode = new int[] {1031, 1033, 3082, 1036, 1046, 1049, 1042, 2052, 1028, 1041};
		/*
         * 1031 = DE_GER
		 * 1033 = EN_US
		 * 3082 = ES_SPA
		 * 1036 = FR_FRA
		 * 1046 = PT_POR
		 * 1049 = RU_RUS
		 * 1042 = KO_KOR
		 * 2052 = ZH_CHS
		 * 1028 = ZH_CHT
		 * 1041 = JA_JPN
		*/

		static CultureInfo CInfo = CultureInfo.CurrentCulture;
		static int LangID = CInfo.LCID;
		static int Main(string[] args)
		{
			switch (args.Length)
			{
				case 0:
					LangID = CInfo.LCID;
					break;
				case 1:
					// The comparison is case-sensitive, so "xsplit" reports the current culture
					// unfiltered.
					if (args[0] != "XSplit")
					{
						LangID = CInfo.LCID;
						break;
					}
					else
					{
						// Stops on the first match; if none of the ten entries match, the last
						// mismatch leaves 1033.
						for (int Index = 0; Index != LangCode.Length; Index++)
						{
							if (CInfo.LCID != LangCode[Index])
							{
								LangID = 1033;
							}
							else
							{
								LangID = CInfo.LCID;
								break;
							}
						}
						break;
					}
				default:
					LangID = CInfo.LCID;
					break;
			}
			return LangID;
		}
	}
}
