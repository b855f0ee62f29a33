/*
 * Converts a brightness percentage into an 8-bit or 16-bit output level on a linear, power (gamma)
 * or logarithmic curve. It also maps between thermistor temperatures and ADC readings, using two
 * lookup tables. One table is a list of rows with temperature, resistance and reading, kept in a
 * static field and built on first use. The other is a dictionary of temperature to resistance,
 * rebuilt on every call, from which a reading is derived or a temperature found by nearest
 * resistance. All members are static.
 */
using System;
using System.Collections.Generic;
using System.Linq;



namespace dmx {
	public class DimmingCurve {
		#region 定义调光曲线

		public const string GammaDimming = "Gamma dimming";
		public const string LinearDimming = "Linear dimming";
		public const string Logarithmic = "Logarithmic";

		public const byte OneByte = 1;

		/// <summary>
		/// The Linear constants are the full-scale output at 100 percent. The Log constants are the
		/// multipliers applied to the base-10 logarithm in the log curves.
		/// </summary>
		private const int Linear8Bit = 255;
		private const int Linear16Bit = 65535;
		private const int Percent = 100;
		private const int Log8Bit = 254;
		private const int Log16Bit = 65534;

		private const double ScaleMin = 5d;
		private const double ScaleMax = 11d;

		/// <summary>
		/// An exponent below 1 lifts low and middle percentages toward full scale while keeping 0
		/// and 100 fixed.
		/// </summary>
		private const double Gamma = 0.45454545454545453;

		public static int Get8BitLinearValue(double percent) {
			var value = percent * Linear8Bit / Percent;
			// Convert.ToInt32 rounds halves to even, so 50 percent gives 127.5 and then 128.
			// Nothing clamps the input, so percentages outside 0 to 100 give results outside 0 to
			// 255.
			return Convert.ToInt32(value);
		}

		public static int Get16BitLinearValue(double percent) {
			var value = percent * Linear16Bit / Percent;
			// At 50 percent this gives 32767.5, which rounds to even at 32768.
			return Convert.ToInt32(value);
		}

		public static int GetGamma8BitValue(double percent) {
			var x = percent / Percent;
			// At 50 percent, 0.5 raised to this exponent is about 0.7297, so 255 times that is
			// about 186.08, which becomes 186. The result is 0 at 0 percent and 255 at 100
			// percent.
			var gammaValue = Linear8Bit * Math.Pow(x, Gamma);
			return Convert.ToInt32(gammaValue);
		}

		public static int GetGamma16BitValue(double percent) {
			var x = percent / Percent;
			var gammaValue = Linear16Bit * Math.Pow(x, Gamma);
			return Convert.ToInt32(gammaValue);
		}

		public static int GetLog8BitValue(double percent) {
			// Zero is handled first because Log10(0) is negative infinity.
			if (percent == 0)
				return 0;
			// Percent 100 gives (2*254+257)/3 = 255, 10 gives 511/3 ≈ 170.33 → 170, and 1 gives
			// 257/3 ≈ 85.67 → 86. Each tenfold step adds about 84.7, and percentages below about
			// 0.097 give a negative result.
			var log = ((Math.Log10(percent) * Log8Bit) + Linear8Bit + 2) / 3;
			return (int)Math.Round(log);
		}

		public static int GetLog16BitValue(double percent) {
			if (percent == 0)
				return 0;
			// The same curve on a 16-bit scale: percent 100 gives (131068+65537)/3 = 65535, and
			// percent 1 gives 65537/3 ≈ 21845.67, which rounds to 21846.
			var log = ((Math.Log10(percent) * Log16Bit) + Linear16Bit + 2) / 3;
			return (int)Math.Round(log);
		}
		#endregion

		#region  NTCR的阻值查表法
		/// <summary>
		/// NTC的温度与R值对应的MAP图
		/// T代表温度,R代表阻值
		/// </summary>
		public static List<NtcMap> NtcMapTrv;


		/// <summary>
		/// 生成 NTC温度和 电阻值的对应关系
		/// </summary>
		private static void CreateNtcMaps() {
			// An existing list is cleared and refilled in place, so a holder of the list sees the
			// fresh rows rather than appended duplicates.
			if (NtcMapTrv != null) {
				NtcMapTrv.Clear();
			} else {
				NtcMapTrv = new List<NtcMap>();
			}
			// Rows run from 20 to 150 in steps of 5, and V falls as T rises, so the first row holds
			// the highest V and the last the lowest.
			NtcMapTrv.Add(new NtcMap { T = 20, R = 59098, V = 816 });
			NtcMapTrv.Add(new NtcMap { T = 25, R = 47000, V = 776 });
			NtcMapTrv.Add(new NtcMap { T = 30, R = 37628, V = 732 });
			NtcMapTrv.Add(new NtcMap { T = 35, R = 30318, V = 685 });
			NtcMapTrv.Add(new NtcMap { T = 40, R = 24578, V = 636 });
			NtcMapTrv.Add(new NtcMap { T = 45, R = 20043, V = 586 });
			NtcMapTrv.Add(new NtcMap { T = 50, R = 16437, V = 535 });
			NtcMapTrv.Add(new NtcMap { T = 55, R = 13553, V = 486 });
			NtcMapTrv.Add(new NtcMap { T = 60, R = 11233, V = 438 });
			NtcMapTrv.Add(new NtcMap { T = 65, R = 9358, V = 393 });
			NtcMapTrv.Add(new NtcMap { T = 70, R = 7833, V = 351 });
			NtcMapTrv.Add(new NtcMap { T = 75, R = 6587, V = 312 });
			NtcMapTrv.Add(new NtcMap { T = 80, R = 5565, V = 277 });
			NtcMapTrv.Add(new NtcMap { T = 85, R = 4721, V = 245 });
			NtcMapTrv.Add(new NtcMap { T = 90, R = 4022, V = 217 });
			NtcMapTrv.Add(new NtcMap { T = 95, R = 3440, V = 191 });
			NtcMapTrv.Add(new NtcMap { T = 100, R = 2954, V = 168 });
			NtcMapTrv.Add(new NtcMap { T = 105, R = 2546, V = 149 });
			NtcMapTrv.Add(new NtcMap { T = 110, R = 2202, V = 131 });
			NtcMapTrv.Add(new NtcMap { T = 115, R = 1911, V = 116 });
			NtcMapTrv.Add(new NtcMap { T = 120, R = 1664, V = 102 });
			NtcMapTrv.Add(new NtcMap { T = 125, R = 1454, V = 90 });
			NtcMapTrv.Add(new NtcMap { T = 130, R = 1274, V = 80 });
			NtcMapTrv.Add(new NtcMap { T = 135, R = 1120, V = 71 });
			NtcMapTrv.Add(new NtcMap { T = 140, R = 987.6, V = 63 });
			NtcMapTrv.Add(new NtcMap { T = 145, R = 873.2, V = 56 });
			NtcMapTrv.Add(new NtcMap { T = 150, R = 774.1, V = 50 });

		}



		/// <summary>
		/// NTC值和热电阻值对应的Map图
		/// </summary>
		private static Dictionary<int, double> _ntcTAndRnor;
		/// <summary>
		/// The reading is modelled as the thermistor on one side of a divider with this series
		/// resistor, scaled to a 1024-count ADC: reading = R*1024/(15000+R).
		/// </summary>
		private const int _adcFullScale = 1024;
		private const int _seriesResistance = 15000;

		/// <summary>
		/// 创建 NTC值和 热电阻对应关系的Map图
		/// </summary>
		/// <returns></returns>
		private static Dictionary<int, double> CreateNtcAndRnor() {
			// A new dictionary is built on every call. Keys run from 0 to 125 as whole-degree
			// temperatures, and values are resistances in ohms that fall as temperature rises.
			return new Dictionary<int, double> {
													   {0,155520	},
													   {1,147840	},
													   {2,140580	},
													   {3,133710	},
													   {4,127200	},
													   {5,121030	},
													   {6,115190	},
													   {7,109660	},
													   {8,104410	},
													   {9,99441	},
													   {10,94728	},
													   {11,90259	},
													   {12,86020	},
													   {13,81999	},
													   {14,78184	},
													   {15,74563	},
													   {16,71126	},
													   {17,67862	},
													   {18,64764	},
													   {19,61821	},
													   {20,59026	},
													   {21,56370	},
													   {22,53847	},
													   {23,51448	},
													   {24,49168	},
													   {25,47000	},
													   {26,44938	},
													   {27,42977	},
													   {28,41112	},
													   {29,39336	},
													   {30,37647	},
													   {31,36038	},
													   {32,34507	},
													   {33,33049	},
													   {34,31659	},
													   {35,30336	},
													   {36,29075	},
													   {37,27872	},
													   {38,26726	},
													   {39,25633	},
													   {40,24591	},
													   {41,23596	},
													   {42,22647	},
													   {43,21741	},
													   {44,20876	},
													   {45,20050	},
													   {46,19262	},
													   {47,18508	},
													   {48,17788	},
													   {49,17100	},
													   {50,16442	},
													   {51,15812	},
													   {52,15210	},
													   {53,14635	},
													   {54,14084	},
													   {55,13556	},
													   {56,13051	},
													   {57,12568	},
													   {58,12105	},
													   {59,11661	},
													   {60,11236	},
													   {61,10829	},
													   {62,10438	},
													   {63,10064	},
													   {64,9704.4000},
													   {65,9359.9000},
													   {66,9029.3000},
													   {67,8712.1000},
													   {68,8407.6000},
													   {69,8115.3000},
													   {70,7834.6000},
													   {71,7565.1000},
													   {72,7306.1000},
													   {73,7057.3000},
													   {74,6818.2000},
													   {75,6588.4000},
													   {76,6367.4000},
													   {77,6155},
													   {78,5950.7000	},
													   {79,5754.2000	},
													   {80,5565.1000	},
													   {81,5383.1000	},
													   {82,5208.1000	},
													   {83,5039.5000	},
													   {84,4877.2000	},
													   {85,4721},
													   {86,4570.5000	},
													   {87,4425.5000	},
													   {88,4285.9000	},
													   {89,4151.3000	},
													   {90,4021.6000	},
													   {91,3896.6000	},
													   {92,3776},
													   {93,3659.8000	},
													   {94,3547.7000	},
													   {95,3439.6000	},
													   {96,3335.3000	},
													   {97,3234.6000	},
													   {98,3137.5000	},
													   {99,3043.8000	},
													   {100,2953.3000 },
													   {101,2865.9000 },
													   {102,2781.5000 },
													   {103,2700},
													   {104,2621.3000 },
													   {105,2545.2000 },
													   {106,2471.7000 },
													   {107,2400.7000 },
													   {108,2332},
													   {109,2265.6000 },
													   {110,2201.5000 },
													   {111,2139.4000 },
													   {112,2079.4000 },
													   {113,2021.3000 },
													   {114,1965.1000 },
													   {115,1910.8000 },
													   {116,1858.2000 },
													   {117,1807.2000 },
													   {118,1757.9000 },
													   {119,1710.2000 },
													   {120,1664},
													   {121,1619.3000 },
													   {122,1575.9000 },
													   {123,1533.9000 },
													   {124,1493.2000 },
													   {125,1453.8000 },
												   };

		}

		/// <summary>
		/// 根据 NTC 温度T得出到机器码V
		/// </summary>
		/// <param name="t"></param>
		/// <returns></returns>
		public static short GetNtcVMapByT(int t) {

			try {
				// A key outside 0 to 125 throws KeyNotFoundException here, which the catch below
				// replaces.
				var v = CreateNtcAndRnor()[t];
				// For t = 25, 47000*1024/62000 = 776.26, and Convert.ToInt16 rounds it to 776, the
				// same V the row table holds for 25. The largest resistance, 155520, gives about
				// 934, well within a short.
				var vu = Convert.ToInt16(v * _adcFullScale / (_seriesResistance + v));
				return vu;

			} catch (Exception) {

				// Any failure is rethrown as a plain Exception naming t, and the original
				// exception is not kept as the inner exception.
				throw new Exception("t:" + t + " is error");
			}
		}

		/// <summary>
		/// 由 机器码(0,1023) 得到对应的温度
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static int GetNtcTMapByV(int v) {
			// This inverts the divider in integer arithmetic to a resistance, then takes the
			// temperature whose table resistance is nearest. For v = 776, 15000*776/248 = 46935,
			// nearest to 47000 at 25 degrees. A v of 1024 divides by zero.
			var v1 = _seriesResistance * v / (_adcFullScale - v);
			// The ranking covers all 126 entries on each call, and the result is always a key
			// between 0 and 125.
			return CreateNtcAndRnor().OrderBy(item => Math.Abs(item.Value - v1)).First().Key;

		}

		/// <summary>
		/// 由 机器码值(816~50),得到对应的温度
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static ushort GetNtcTMapByV(ushort v) {
			// The table is built lazily on first use. A reading between rows gets the temperature
			// of the row with the nearest V; a reading outside the table throws.
			if (null == NtcMapTrv)
				CreateNtcMaps();

			// The accepted range is the last row's V up to the first row's V, so 50 to 816
			// inclusive. For v = 500, the row with V 486 is 14 away and the row with V 535 is 35
			// away, giving 55. OrderBy is stable, so a tie such as v = 611, between 636 and 586,
			// returns the earlier row, 40.
			if (NtcMapTrv != null && v <= NtcMapTrv[0].V && v >= NtcMapTrv[NtcMapTrv.Count - 1].V)
				return NtcMapTrv.OrderBy(item => Math.Abs(item.V - v)).First().T;
			// Readings above 816 or below 50 end here, as does any case where the list is still
			// null.
			throw new Exception("v is error");
		}

		#endregion

	}

	/// <summary>
	/// NTC的温度与R值对应的MAP图  V是对应的机器码数据
	/// </summary>
	public class NtcMap {
		/// <summary>
		/// 表示NTC的温度
		/// </summary>
		public ushort T {
			get;
			set;
		}

		/// <summary>
		/// 电阻值
		/// </summary>
		public double R {
			get;
			set;
		}

		/// <summary>
		/// 表示机器码
		/// </summary>
		public ushort V {
			// V and the ushort reading are both promoted to int when subtracted in GetNtcTMapByV,
			// so the difference can go negative before Math.Abs without wrapping around.
			get;
			set;
		}
	}
}
