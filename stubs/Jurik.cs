// Stand-in for a licensed outside add-on's indicators (the Jurik tools), whose algorithm is not public
// and cannot be had here: each class holds the settings that the Market Analyzer column passes, and no
// computation of its own.
using System;
using System.ComponentModel;

namespace NinjaTrader.Indicator
{
	/// <summary>
	/// Jurik DMX, a directional movement index of the licensed Jurik add-on.
	/// </summary>
	[Description("Jurik DMX, a directional movement index of the licensed Jurik add-on.")]
	public class JurikDMX : Indicator
	{
		#region Variables
		private int smoothing = 10;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
		}

		#region Properties
		[Description("Smoothing")]
		[Category("Parameters")]
		public int Smoothing
		{
			get { return smoothing; }
			set { smoothing = Math.Max(1, value); }
		}
		#endregion
	}

	/// <summary>
	/// Jurik JMA, the adaptive moving average of the licensed Jurik add-on.
	/// </summary>
	[Description("Jurik JMA, the adaptive moving average of the licensed Jurik add-on.")]
	public class JurikJMA : Indicator
	{
		#region Variables
		private double phase = 0;
		private double smoothing = 7;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
		}

		#region Properties
		[Description("Phase")]
		[Category("Parameters")]
		public double Phase
		{
			get { return phase; }
			set { phase = value; }
		}
		[Description("Smoothing")]
		[Category("Parameters")]
		public double Smoothing
		{
			get { return smoothing; }
			set { smoothing = value; }
		}
		#endregion
	}

	/// <summary>
	/// Jurik RSX, the smooth relative strength of the licensed Jurik add-on.
	/// </summary>
	[Description("Jurik RSX, the smooth relative strength of the licensed Jurik add-on.")]
	public class JurikRSX : Indicator
	{
		#region Variables
		private double smooth = 10;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
		}

		#region Properties
		[Description("Number of bars for smoothing")]
		[Category("Parameters")]
		public double Smooth
		{
			get { return smooth; }
			set { smooth = value; }
		}
		#endregion
	}

	/// <summary>
	/// Jurik VEL, the velocity of the licensed Jurik add-on.
	/// </summary>
	[Description("Jurik VEL, the velocity of the licensed Jurik add-on.")]
	public class JurikVEL : Indicator
	{
		#region Variables
		private int depth = 10;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
		}

		#region Properties
		[Description("Depth")]
		[Category("Parameters")]
		public int Depth
		{
			get { return depth; }
			set { depth = Math.Max(1, value); }
		}
		#endregion
	}
}
