using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Arction.LightningChartBasic;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Arction.LightningChartBasic.Tests
{
	/// <summary>
	/// Runs test bodies on one WinForms thread, as a program's UI thread would.
	/// </summary>
	internal static class Ui
	{
		private static Form s_host;

		public static void Run(Action body)
		{
			if (s_host == null)
			{
				ManualResetEvent ready = new ManualResetEvent(false);
				Thread t = new Thread(() =>
				{
					s_host = new Form();
					s_host.Load += (s, e) => ready.Set();
					s_host.ShowInTaskbar = false;
					s_host.Opacity = 0;
					Application.Run(s_host);
				});
				t.IsBackground = true;
				t.SetApartmentState(ApartmentState.STA);
				t.Start();
				ready.WaitOne();
			}
			Exception error = null;
			s_host.Invoke((MethodInvoker)delegate
			{
				try { body(); }
				catch (Exception e) { error = e; }
			});
			if (error != null)
				throw new Exception(error.GetType().Name + ": " + error.Message, error);
		}

		/// <summary>Shows a chart in a form of its own and runs the body on it.</summary>
		public static void WithChart(Action<LightningChartBasic> body, string key = null)
		{
			Run(() =>
			{
				using (Form form = new Form())
				{
					form.ClientSize = new Size(640, 480);
					LightningChartBasic chart = key == null
						? new LightningChartBasic()
						: new LightningChartBasic(key);
					chart.Dock = DockStyle.Fill;
					form.Controls.Add(chart);
					form.Show();
					Pump(100);
					body(chart);
				}
			});
		}

		/// <summary>Reads a private field of the chart's own state.</summary>
		public static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(owner);
		}

		/// <summary>Lets the form's timers and messages run for a while.</summary>
		public static void Pump(int ms)
		{
			DateTime end = DateTime.Now.AddMilliseconds(ms);
			do { Application.DoEvents(); Thread.Sleep(5); } while (DateTime.Now < end);
		}
	}
}
