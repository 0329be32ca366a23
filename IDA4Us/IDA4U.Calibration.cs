/*
 * Calibrates the two input channels of the acquisition card against the source meter held in
 * k2400, lets the user stop a run, and validates and saves per-gain calibration values typed into
 * the form. Each auto-calibration handler captures the control's current modes, gains and
 * calibration arrays, resets the zero positions to 0 and the slopes to 1, then walks eight gain
 * indices three times. The first pass takes zero readings in voltage and current mode, the second
 * finds voltage slopes and the third finds current slopes, each step using the average of 50
 * readings. The slope passes subtract the zero positions found in the first pass, so the passes
 * must run in that order. The flag BlnCurrCali is raised at the start and cleared by either stop
 * button; it is polled between readings, with Application.DoEvents letting the click through, and
 * every exit stops sampling, calls RestoreParam, switches the source output off and re-enables the
 * start button.
 */
using System;
using System.Windows.Forms;

namespace IDA4Us
{
	/// <summary>
	/// Summary description for IDA4U.
	/// </summary>
	/// 
	public partial class IDA4U : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Runs when the channel A auto-calibration button is clicked. The whole run is synchronous
		/// on the UI thread and stays responsive only through the Application.DoEvents call in each
		/// read loop, which is also where a stop click gets processed.
		/// </summary>
		private void BtnAutoCaliA_Click(System.Object sender, System.EventArgs e)
		{
			short i;
			short ori_SignalOutput = 0;
			short ori_SignalInput = 0;
			short ori_DisplayMode = 0;
			// Source voltages for the voltage slope pass: entries 0-7 go with gain index 0-7 on
			// the positive side, entries 8-15 repeat the same magnitudes negated for the same
			// gains. Each value is the divisor of its slope.
			double[] uSetted = new double[16] { 3.6000, 1.8000, 0.9000, 0.4500, 0.2250, 0.1125, 0.0565, 0.0285, -3.6000, -1.8000, -0.9000, -0.4500, -0.2250, -0.1125, -0.0565, -0.0285 };
			// Source values for the current slope pass, laid out like uSetted; the slope step
			// multiplies each by 10^6, so 3.6e-05 enters the division as 36.
			double[] iSetted = new double[16] { 3.6e-05, 1.8e-05, 9e-06, 4.5e-06, 2.25e-06, 1.125e-06, 5.65e-07, 2.85e-07, -3.6e-05, -1.8e-05, -9e-06, -4.5e-06, -2.25e-06, -1.125e-06, -5.65e-07, -2.85e-07 };
			// Second argument to SetOutputAndLimit in the voltage slope pass, the same for all 16
			// steps; the current pass uses iLimit, 4 for every step.
			double[] uLimit = new double[16] { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };
			double[] iLimit = new double[16] { 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4 };
			byte ori_GainA = 0;
			byte ori_GainB = 0;
			// Running sum of the 50 readings of a step, divided down to their average when the
			// read loop ends.
			double dblSaveData;
			// Per-gain copies of channel A's zero positions and four slope sets, filled before the
			// live arrays are reset and handed to RestoreParam on every exit.
			int[] intOri0V = new int[8];
			int[] intOri0C = new int[8];
			float[] fltOriPosiV = new float[8];
			float[] fltOriNegaV = new float[8];
			float[] fltOriPosiC = new float[8];
			float[] fltOriNegaC = new float[8];
			// Starts at 1 and the other ori_ locals at 0, so these are the values RestoreParam
			// receives if the catch runs before the real settings are captured.
			short ori_TriggerMode = 1;
			// Holds the readings of the current step; the read loops write only the first 50
			// slots.
			double[] dblSampData = new double[100];

			try
			{
				// A run is refused while acquisition is busy; the message box blocks until
				// dismissed and nothing has been changed yet.
				if (BlnBusy)
				{
					if ((ShrLanguage == 0))
					{
						MessageBox.Show("正在采集中，请结束后再重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					else
					{
						MessageBox.Show("Collecting, please try again after the end!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}

					return;
				}

				// With no source meter connection the handler returns with nothing changed and no
				// message shown.
				if (!k2400.ConnectStatus) return;
				// The prompt is modal and its result is not checked, so any way of closing it
				// starts the run.
				if ((ShrLanguage == 0))
				{
					MessageBox.Show("请连接到通道A后，点击确定。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					MessageBox.Show("Please connect to channel A and click OK.", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}

				// Disabling the button keeps a second click from starting a nested run while
				// DoEvents pumps messages; every exit path turns it back on.
				BtnAutoCaliA.Enabled = false;
				// Raised here and cleared only by a stop button; each check below aborts the run
				// when it finds the flag false.
				BlnCurrCali = true;

				ori_SignalOutput = ShrSignalOutput;
				ori_SignalInput = ShrSignalInput[0];
				// Entries 14 and 15 of BytGainList are both saved as ori_GainA and ori_GainB; this
				// run writes only entry 14.
				ori_GainA = BytGainList[6 + 8];
				ori_GainB = BytGainList[7 + 8];
				ori_DisplayMode = ShrDisplayMode;
				ori_TriggerMode = ShrTriggerMode;

				// Display mode 0, signal output 14 and trigger mode 1 are the settings the channel
				// A run samples with; the previous values are already held in the ori_ locals.
				ShrDisplayMode = 0;
				ShrSignalOutput = 14;
				ShrTriggerMode = 1;
				BytGainList[6 + 8] = 0;

				//首先保存采集卡A通道原始参数
				for (i = 0; i < 8; i++)
				{
					// Zero positions are cleared to 0 and all slopes set to 1 in both the fields
					// and the text boxes, so the run starts from these values and a stop or
					// failure can put the saved ones back.
					intOri0V[i] = IntAGainVolt0Posi[i];
					IntAGainVolt0Posi[i] = 0;
					TxtAGainVolt0Posi[i].Text = "0";

					intOri0C[i] = IntAGainCurr0Posi[i];
					IntAGainCurr0Posi[i] = 0;
					TxtAGainCurr0Posi[i].Text = "0";

					fltOriPosiV[i] = FlaAPosiVoltSlope[i];
					fltOriNegaV[i] = FlaANegaVoltSlope[i];
					fltOriPosiC[i] = FlaAPosiCurrSlope[i];
					fltOriNegaC[i] = FlaANegaCurrSlope[i];

					TxtAPosiVoltSlope[i].Text = "1";
					TxtANegaVoltSlope[i].Text = "1";
					TxtAPosiCurrSlope[i].Text = "1";
					TxtANegaCurrSlope[i].Text = "1";

					FlaAPosiVoltSlope[i] = 1;
					FlaANegaVoltSlope[i] = 1;
					FlaAPosiCurrSlope[i] = 1;
					FlaANegaCurrSlope[i] = 1;
				}

				//连接A通道，计算0V和0A位置

				for (i = 0; i < 16; i++)
				{
					// Steps 0-7 put the source and channel A input in mode 0 for gain i; steps
					// 8-15 use mode 1 for both with gain i - 8. The source is set to 0 in both
					// halves, so each average is the reading at zero output.
					if (i < 8)
					{
						k2400.SetSignalSource(0);
						k2400.SetOutputAndLimit(0, 1);
						k2400.OutputControl(true);
						ShrSignalInput[0] = 0;
						BytGainList[6 + 8] = Convert.ToByte(i);
					}
					else if (i >= 8)
					{
						k2400.SetSignalSource(1);
						k2400.SetOutputAndLimit(0, 1);
						k2400.OutputControl(true);
						ShrSignalInput[0] = 1;
						BytGainList[6 + 8] = Convert.ToByte(i - 8);
					}

					// Stop check before the step touches the card; returning here skips DownParam
					// and StartSample for this step.
					if (BlnCurrCali == false)
					{
						StopSample();
						RestoreParam(ori_SignalOutput, ori_SignalInput, ori_GainA, ori_GainB, ori_DisplayMode, ori_TriggerMode, intOri0V, intOri0C, fltOriPosiV, fltOriNegaV, fltOriPosiC, fltOriNegaC, "A", true);
						k2400.OutputControl(false);
						BtnAutoCaliA.Enabled = true;
						return;
					}

					// DownParam takes no arguments, so it works from the fields as set just above;
					// the input mode and gain entry must be assigned before these calls.
					DownParam();
					DownParam();

					// StartSample is called at the start of each of the 48 steps across the three
					// passes; StopSample is called only when the run ends.
					StartSample();
					if ((i < 8))
					{
						if (ShrLanguage == 0)
						{
							LblAInfo.Text = "开始计算电压模式下，" + LblAGain[i].Text + "的0V位置";
						}
						else
						{
							LblAInfo.Text = "Start calculating the 0V position of " + LblAGain[i].Text + " in voltage mode";
						}

						// StrInfo keeps both language versions of the status, indices 0 and 1 for
						// channel A, whichever one ShrLanguage shows in the label.
						StrInfo[0] = "开始计算电压模式下，" + LblAGain[i].Text + "的0V位置";
						StrInfo[1] = "Start calculating the 0V position of " + LblAGain[i].Text + " in voltage mode";
					}
					else
					{
						if (ShrLanguage == 0)
						{
							LblAInfo.Text = "开始计算电流模式下，" + LblAGain[i - 8].Text + "的0A位置";
						}
						else
						{
							LblAInfo.Text = "Start calculating the 0A position of " + LblAGain[i - 8].Text + " in current mode";
						}

						StrInfo[0] = "开始计算电流模式下，" + LblAGain[i - 8].Text + "的0A位置";
						StrInfo[1] = "Start calculating the 0A position of " + LblAGain[i - 8].Text + " in current mode";
					}

					dblSaveData = 0;
					// The stop flag is checked before each reading, and DoEvents after each lets a
					// stop click run between readings.
					for (short n = 0; n < 50; n++)
					{
						if (BlnCurrCali == false)
						{
							StopSample();
							RestoreParam(ori_SignalOutput, ori_SignalInput, ori_GainA, ori_GainB, ori_DisplayMode, ori_TriggerMode, intOri0V, intOri0C, fltOriPosiV, fltOriNegaV, fltOriPosiC, fltOriNegaC, "A", true);
							k2400.OutputControl(false);
							BtnAutoCaliA.Enabled = true;
							return;
						}

						// ReadOneData writes the reading straight into the array slot passed by
						// ref, which is then added to the sum.
						ReadOneData(ref dblSampData[n]);
						dblSaveData += dblSampData[n];
						Application.DoEvents();
					}

					// Convert.ToInt32 rounds the average to the nearest integer with ties to even:
					// 2047.5 becomes 2048 and 2046.5 becomes 2046.
					dblSaveData /= 50;
					if ((i <= 7))
					{
						IntAGainVolt0Posi[i] = Convert.ToInt32(dblSaveData);
						TxtAGainVolt0Posi[i].Text = IntAGainVolt0Posi[i].ToString();
					}
					else
					{
						// Current-mode zeros land at index i - 8; the current slope pass subtracts
						// them.
						IntAGainCurr0Posi[i - 8] = Convert.ToInt32(dblSaveData);
						TxtAGainCurr0Posi[i - 8].Text = IntAGainCurr0Posi[i - 8].ToString();
					}
				}

				//计算电压正负输出斜率

				for (i = 0; i < 16; i++)
				{
					// Voltage slope pass: the source and input stay in mode 0 and the source is
					// driven to uSetted[i]; steps 0-7 fill the positive slopes for gain i, steps
					// 8-15 the negative slopes for gain i - 8.
					k2400.SetSignalSource(0);
					k2400.SetOutputAndLimit(uSetted[i], uLimit[i]);
					k2400.OutputControl(true);
					ShrSignalInput[0] = 0;

					if ((i < 8))
					{
						BytGainList[6 + 8] = Convert.ToByte(i);

						if (ShrLanguage == 0)
						{
							LblAInfo.Text = "开始计算" + LblAGain[i].Text + "正电压斜率";
						}
						else
						{
							LblAInfo.Text = "Start calculating the positive voltage slope of " + LblAGain[i].Text;
						}
						StrInfo[0] = "开始计算" + LblAGain[i].Text + "正电压斜率";
						StrInfo[1] = "Start calculating the positive voltage slope of " + LblAGain[i].Text;
					}
					else
					{
						BytGainList[6 + 8] = Convert.ToByte(i - 8);

						if (ShrLanguage == 0)
						{
							LblAInfo.Text = "开始计算" + LblAGain[i - 8].Text + "负电压斜率";
						}
						else
						{
							LblAInfo.Text = "Start calculating the negative voltage slope of " + LblAGain[i - 8].Text;
						}
						StrInfo[0] = "开始计算" + LblAGain[i - 8].Text + "负电压斜率";
						StrInfo[1] = "Start calculating the negative voltage slope of " + LblAGain[i - 8].Text;
					}

					DownParam();
					DownParam();

					StartSample();
					dblSaveData = 0;
					for (short n = 0; n < 50; n++)
					{
						if (BlnCurrCali == false)
						{
							StopSample();
							RestoreParam(ori_SignalOutput, ori_SignalInput, ori_GainA, ori_GainB, ori_DisplayMode, ori_TriggerMode, intOri0V, intOri0C, fltOriPosiV, fltOriNegaV, fltOriPosiC, fltOriNegaC, "A", true);
							k2400.OutputControl(false);
							BtnAutoCaliA.Enabled = true;
							return;
						}

						ReadOneData(ref dblSampData[n]);
						dblSaveData += dblSampData[n];
						Application.DoEvents();
					}

					dblSaveData /= 50;
					if ((i < 8))
					{
						// The slope is the change in reading per unit of set voltage, measured
						// from the zero found in the first pass: with zero 2048 and an average of
						// 38048 at 3.6, (38048 - 2048) / 3.6 = 10000.
						FlaAPosiVoltSlope[i] = Convert.ToSingle((dblSaveData - IntAGainVolt0Posi[i]) / (uSetted[i]));
						// Format 0.###### shows up to six decimals and drops trailing zeros, so
						// 10000 shows as 10000 and 12.5 as 12.5.
						TxtAPosiVoltSlope[i].Text = FlaAPosiVoltSlope[i].ToString("0.######");
					}
					else
					{
						// The negative step divides by a negative uSetted, so a reading below zero
						// still gives a positive slope: an average of -33952 at -3.6 with zero
						// 2048 also gives 10000.
						FlaANegaVoltSlope[i - 8] = Convert.ToSingle((dblSaveData - IntAGainVolt0Posi[i - 8]) / (uSetted[i]));
						TxtANegaVoltSlope[i - 8].Text = FlaANegaVoltSlope[i - 8].ToString("0.######");
					}
				}

				//计算电流正负输出斜率

				for (i = 0; i < 16; i++)
				{
					// Current slope pass: source and input both in mode 1, the source driven to
					// iSetted[i] with limit 4; the halves split by sign as in the voltage pass.
					k2400.SetSignalSource(1);
					k2400.SetOutputAndLimit(iSetted[i], iLimit[i]);
					k2400.OutputControl(true);
					ShrSignalInput[0] = 1;

					if ((i < 8))
					{
						BytGainList[6 + 8] = Convert.ToByte(i);

						if (ShrLanguage == 0)
						{
							LblAInfo.Text = "开始计算" + LblAGain[i].Text + "正电流斜率";
						}
						else
						{
							LblAInfo.Text = "Start calculating the positive current slope of " + LblAGain[i].Text;
						}

						StrInfo[0] = "开始计算" + LblAGain[i].Text + "正电流斜率";
						StrInfo[1] = "Start calculating the positive current slope of " + LblAGain[i].Text;
					}
					else
					{
						BytGainList[6 + 8] = Convert.ToByte(i - 8);

						if (ShrLanguage == 0)
						{
							LblAInfo.Text = "开始计算" + LblAGain[i - 8].Text + "负电流斜率";
						}
						else
						{
							LblAInfo.Text = "Start calculating the negative current slope of " + LblAGain[i - 8].Text;
						}

						StrInfo[0] = "开始计算" + LblAGain[i - 8].Text + "负电流斜率";
						StrInfo[1] = "Start calculating the negative current slope of " + LblAGain[i - 8].Text;
					}

					DownParam();
					DownParam();

					StartSample();
					dblSaveData = 0;
					for (short n = 0; n < 50; n++)
					{
						if (BlnCurrCali == false)
						{
							StopSample();
							RestoreParam(ori_SignalOutput, ori_SignalInput, ori_GainA, ori_GainB, ori_DisplayMode, ori_TriggerMode, intOri0V, intOri0C, fltOriPosiV, fltOriNegaV, fltOriPosiC, fltOriNegaC, "A", true);
							k2400.OutputControl(false);
							BtnAutoCaliA.Enabled = true;
							return;
						}

						ReadOneData(ref dblSampData[n]);
						dblSaveData += dblSampData[n];
						Application.DoEvents();
					}

					dblSaveData /= 50;
					if ((i < 8))
					{
						// The set current is scaled by 10^6 before dividing: zero 100 and average
						// 3700 at 3.6e-05 give (3700 - 100) / 36 = 100.
						FlaAPosiCurrSlope[i] = Convert.ToSingle((dblSaveData - IntAGainCurr0Posi[i]) / (iSetted[i] * Math.Pow(10, 6)));
						TxtAPosiCurrSlope[i].Text = FlaAPosiCurrSlope[i].ToString("0.######");
					}
					else
					{
						FlaANegaCurrSlope[i - 8] = Convert.ToSingle((dblSaveData - IntAGainCurr0Posi[i - 8]) / (iSetted[i] * Math.Pow(10, 6)));
						TxtANegaCurrSlope[i - 8].Text = FlaANegaCurrSlope[i - 8].ToString("0.######");
					}
				}

				//测量完成，关闭数据采集

				StopSample();

				// The completed run passes false as the last argument; every abort and the catch
				// pass true.
				RestoreParam(ori_SignalOutput, ori_SignalInput, ori_GainA, ori_GainB, ori_DisplayMode, ori_TriggerMode, intOri0V, intOri0C, fltOriPosiV, fltOriNegaV, fltOriPosiC, fltOriNegaC, "A", false);

				// The output is switched off only after RestoreParam, on this path and on every
				// abort.
				k2400.OutputControl(false);
				BtnAutoCaliA.Enabled = true;

				if (ShrLanguage == 0)
				{
					LblAInfo.Text = "通道A校准完成";
				}
				else
				{
					LblAInfo.Text = "Channel A calibration completed";
				}

				StrInfo[0] = "通道A校准完成";
				StrInfo[1] = "Channel A calibration completed";
			}
			catch (Exception)
			{
				// Any exception thrown in the run, including one from the source meter calls,
				// lands here and unwinds the run the same way as a stop, then reports a forced
				// exit.
				StopSample();
				RestoreParam(ori_SignalOutput, ori_SignalInput, ori_GainA, ori_GainB, ori_DisplayMode, ori_TriggerMode, intOri0V, intOri0C, fltOriPosiV, fltOriNegaV, fltOriPosiC, fltOriNegaC, "A", true);
				k2400.OutputControl(false);
				BtnAutoCaliA.Enabled = true;

				if (ShrLanguage == 0)
				{
					LblAInfo.Text = "通道A校准已强制退出";
				}
				else
				{
					LblAInfo.Text = "Channel A calibration has been forced out";
				}

				StrInfo[0] = "通道A校准已强制退出";
				StrInfo[1] = "Channel A calibration has been forced out";
			}
		}

		/// <summary>
		/// Channel B counterpart of the channel A run: same three passes, averaging and abort
		/// handling, but using ShrSignalInput[1], BytGainList entry 15, signal output 15, the IntB
		/// and FlaB arrays and StrInfo indices 2 and 3.
		/// </summary>
		private void BtnAutoCaliB_Click(System.Object sender, System.EventArgs e)
		{
			short i;
			short ori_SignalOutput = 0;
			short ori_SignalInput = 0;
			short ori_DisplayMode = 0;
			double[] uSetted = new double[16] { 3.6000, 1.8000, 0.9000, 0.4500, 0.2250, 0.1125, 0.0565, 0.0285, -3.6000, -1.8000, -0.9000, -0.4500, -0.2250, -0.1125, -0.0565, -0.0285 };
			double[] iSetted = new double[16] { 3.6e-05, 1.8e-05, 9e-06, 4.5e-06, 2.25e-06, 1.125e-06, 5.65e-07, 2.85e-07, -3.6e-05, -1.8e-05, -9e-06, -4.5e-06, -2.25e-06, -1.125e-06, -5.65e-07, -2.85e-07 };
			double[] uLimit = new double[16] { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };
			double[] iLimit = new double[16] { 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4 };
			byte ori_GainA = 0;
			byte ori_GainB = 0;
			double dblSaveData;
			int[] intOri0V = new int[8];
			int[] intOri0C = new int[8];
			float[] fltOriPosiV = new float[8];
			float[] fltOriNegaV = new float[8];
			float[] fltOriPosiC = new float[8];
			float[] fltOriNegaC = new float[8];
			short ori_TriggerMode = 1;
			double[] dblSampData = new double[100];

			try
			{
				if (BlnBusy)
				{
					if ((ShrLanguage == 0))
					{
						MessageBox.Show("正在采集中，请结束后再重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					else
					{
						MessageBox.Show("Collecting, please try again after the end!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}

					return;
				}

				if (!k2400.ConnectStatus) return;
				if ((ShrLanguage == 0))
				{
					MessageBox.Show("请连接到通道B后，点击确定。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					MessageBox.Show("Please connect to channel B and click OK.", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}

				BtnAutoCaliB.Enabled = false;
				BlnCurrCali = true;

				// The ori_ values hold the settings this run changes. Every exit hands
				// them to RestoreParam.
				ori_SignalOutput = ShrSignalOutput;
				// Only input entry 1 is saved, since this run writes only that entry of
				// ShrSignalInput.
				ori_SignalInput = ShrSignalInput[1];
				ori_GainA = BytGainList[6 + 8];
				ori_GainB = BytGainList[7 + 8];
				ori_DisplayMode = ShrDisplayMode;
				ori_TriggerMode = ShrTriggerMode;


				ShrDisplayMode = 0;
				// Signal output 15 is the channel B setting, where the A run uses 14; gain entry
				// 15 starts at 0.
				ShrSignalOutput = 15;
				ShrTriggerMode = 1;
				BytGainList[7 + 8] = 0;

				//首先保存采集卡B通道原始参数
				for (i = 0; i < 8; i++)
				{
					// Same reset as channel A: B zero positions to 0, B slopes to 1, originals
					// kept for RestoreParam.
					intOri0V[i] = IntBGainVolt0Posi[i];
					IntBGainVolt0Posi[i] = 0;
					TxtBGainVolt0Posi[i].Text = "0";

					intOri0C[i] = IntBGainCurr0Posi[i];
					IntBGainCurr0Posi[i] = 0;
					TxtBGainCurr0Posi[i].Text = "0";

					fltOriPosiV[i] = FlaBPosiVoltSlope[i];
					fltOriNegaV[i] = FlaBNegaVoltSlope[i];
					fltOriPosiC[i] = FlaBPosiCurrSlope[i];
					fltOriNegaC[i] = FlaBNegaCurrSlope[i];

					TxtBPosiVoltSlope[i].Text = "1";
					TxtBNegaVoltSlope[i].Text = "1";
					TxtBPosiCurrSlope[i].Text = "1";
					TxtBNegaCurrSlope[i].Text = "1";

					FlaBPosiVoltSlope[i] = 1;
					FlaBNegaVoltSlope[i] = 1;
					FlaBPosiCurrSlope[i] = 1;
					FlaBNegaCurrSlope[i] = 1;
				}

				//连接B通道，计算0V和0A位置

				for (i = 0; i < 16; i++)
				{
					// Zero pass for channel B, stepping gain entry 15 through 0-7 in input mode 0
					// and then again in mode 1.
					if (i < 8)
					{
						k2400.SetSignalSource(0);
						k2400.SetOutputAndLimit(0, 1);
						k2400.OutputControl(true);
						ShrSignalInput[1] = 0;
						BytGainList[7 + 8] = Convert.ToByte(i);
					}
					else if (i >= 8)
					{
						k2400.SetSignalSource(1);
						k2400.SetOutputAndLimit(0, 1);
						k2400.OutputControl(true);
						ShrSignalInput[1] = 1;
						BytGainList[7 + 8] = Convert.ToByte(i - 8);
					}

					// This is the same flag the channel A run polls, so either stop button ends
					// this run.
					if (BlnCurrCali == false)
					{
						StopSample();
						RestoreParam(ori_SignalOutput, ori_SignalInput, ori_GainA, ori_GainB, ori_DisplayMode, ori_TriggerMode, intOri0V, intOri0C, fltOriPosiV, fltOriNegaV, fltOriPosiC, fltOriNegaC, "B", true);
						k2400.OutputControl(false);
						BtnAutoCaliB.Enabled = true;
						return;
					}

					DownParam();
					DownParam();

					StartSample();
					if ((i < 8))
					{
						if (ShrLanguage == 0)
						{
							LblBInfo.Text = "开始计算电压模式下，" + LblBGain[i].Text + "的0V位置";
						}
						else
						{
							LblBInfo.Text = "Start calculating the 0V position of " + LblBGain[i].Text + " in voltage mode";
						}

						StrInfo[2] = "开始计算电压模式下，" + LblBGain[i].Text + "的0V位置";
						StrInfo[3] = "Start calculating the 0V position of " + LblBGain[i].Text + " in voltage mode";
					}
					else
					{
						if (ShrLanguage == 0)
						{
							LblBInfo.Text = "开始计算电流模式下，" + LblBGain[i - 8].Text + "的0A位置";
						}
						else
						{
							LblBInfo.Text = "Start calculating the 0A position of " + LblBGain[i - 8].Text + " in current mode";
						}

						StrInfo[2] = "开始计算电流模式下，" + LblBGain[i - 8].Text + "的0A位置";
						StrInfo[3] = "Start calculating the 0A position of " + LblBGain[i - 8].Text + " in current mode";
					}

					dblSaveData = 0;
					for (short n = 0; n < 50; n++)
					{
						if (BlnCurrCali == false)
						{
							StopSample();
							RestoreParam(ori_SignalOutput, ori_SignalInput, ori_GainA, ori_GainB, ori_DisplayMode, ori_TriggerMode, intOri0V, intOri0C, fltOriPosiV, fltOriNegaV, fltOriPosiC, fltOriNegaC, "B", true);
							k2400.OutputControl(false);
							BtnAutoCaliB.Enabled = true;
							return;
						}

						ReadOneData(ref dblSampData[n]);
						dblSaveData += dblSampData[n];
						Application.DoEvents();
					}

					// Averaged and rounded to the nearest integer, ties to even, as in channel A.
					dblSaveData /= 50;
					if ((i <= 7))
					{
						IntBGainVolt0Posi[i] = Convert.ToInt32(dblSaveData);
						TxtBGainVolt0Posi[i].Text = IntBGainVolt0Posi[i].ToString();
					}
					else
					{
						IntBGainCurr0Posi[i - 8] = Convert.ToInt32(dblSaveData);
						TxtBGainCurr0Posi[i - 8].Text = IntBGainCurr0Posi[i - 8].ToString();
					}
				}

				//计算电压正负输出斜率

				for (i = 0; i < 16; i++)
				{
					// Voltage slopes for channel B, measured against the B zero positions found in
					// the pass above.
					k2400.SetSignalSource(0);
					k2400.SetOutputAndLimit(uSetted[i], uLimit[i]);
					k2400.OutputControl(true);
					ShrSignalInput[1] = 0;

					if ((i < 8))
					{
						BytGainList[7 + 8] = Convert.ToByte(i);

						if (ShrLanguage == 0)
						{
							LblBInfo.Text = "开始计算" + LblBGain[i].Text + "正电压斜率";
						}
						else
						{
							LblBInfo.Text = "Start calculating the positive voltage slope of " + LblBGain[i].Text;
						}
						StrInfo[2] = "开始计算" + LblBGain[i].Text + "正电压斜率";
						StrInfo[3] = "Start calculating the positive voltage slope of " + LblBGain[i].Text;
					}
					else
					{
						BytGainList[7 + 8] = Convert.ToByte(i - 8);

						if (ShrLanguage == 0)
						{
							LblBInfo.Text = "开始计算" + LblBGain[i - 8].Text + "负电压斜率";
						}
						else
						{
							LblBInfo.Text = "Start calculating the negative voltage slope of " + LblBGain[i - 8].Text;
						}
						StrInfo[2] = "开始计算" + LblBGain[i - 8].Text + "负电压斜率";
						StrInfo[3] = "Start calculating the negative voltage slope of " + LblBGain[i - 8].Text;
					}

					DownParam();
					DownParam();

					StartSample();
					dblSaveData = 0;
					for (short n = 0; n < 50; n++)
					{
						if (BlnCurrCali == false)
						{
							StopSample();
							RestoreParam(ori_SignalOutput, ori_SignalInput, ori_GainA, ori_GainB, ori_DisplayMode, ori_TriggerMode, intOri0V, intOri0C, fltOriPosiV, fltOriNegaV, fltOriPosiC, fltOriNegaC, "B", true);
							k2400.OutputControl(false);
							BtnAutoCaliB.Enabled = true;
							return;
						}

						ReadOneData(ref dblSampData[n]);
						dblSaveData += dblSampData[n];
						Application.DoEvents();
					}

					dblSaveData /= 50;
					if ((i < 8))
					{
						// Same formula as channel A: (average - zero) / set voltage, so the
						// negative steps also give a positive slope for a reading below zero.
						FlaBPosiVoltSlope[i] = Convert.ToSingle((dblSaveData - IntBGainVolt0Posi[i]) / (uSetted[i]));
						TxtBPosiVoltSlope[i].Text = FlaBPosiVoltSlope[i].ToString("0.######");
					}
					else
					{
						FlaBNegaVoltSlope[i - 8] = Convert.ToSingle((dblSaveData - IntBGainVolt0Posi[i - 8]) / (uSetted[i]));
						TxtBNegaVoltSlope[i - 8].Text = FlaBNegaVoltSlope[i - 8].ToString("0.######");
					}
				}

				//计算电流正负输出斜率

				for (i = 0; i < 16; i++)
				{
					// Current slopes for channel B, with the set current scaled by 10^6 as in
					// channel A.
					k2400.SetSignalSource(1);
					k2400.SetOutputAndLimit(iSetted[i], iLimit[i]);
					k2400.OutputControl(true);
					ShrSignalInput[1] = 1;

					if ((i < 8))
					{
						BytGainList[7 + 8] = Convert.ToByte(i);

						if (ShrLanguage == 0)
						{
							LblBInfo.Text = "开始计算" + LblBGain[i].Text + "正电流斜率";
						}
						else
						{
							LblBInfo.Text = "Start calculating the positive current slope of " + LblBGain[i].Text;
						}

						StrInfo[2] = "开始计算" + LblBGain[i].Text + "正电流斜率";
						StrInfo[3] = "Start calculating the positive current slope of " + LblBGain[i].Text;
					}
					else
					{
						BytGainList[7 + 8] = Convert.ToByte(i - 8);

						if (ShrLanguage == 0)
						{
							LblBInfo.Text = "开始计算" + LblBGain[i - 8].Text + "负电流斜率";
						}
						else
						{
							LblBInfo.Text = "Start calculating the negative current slope of " + LblBGain[i - 8].Text;
						}

						StrInfo[2] = "开始计算" + LblBGain[i - 8].Text + "负电流斜率";
						StrInfo[3] = "Start calculating the negative current slope of " + LblBGain[i - 8].Text;
					}

					DownParam();
					DownParam();

					StartSample();
					dblSaveData = 0;
					for (short n = 0; n < 50; n++)
					{
						if (BlnCurrCali == false)
						{
							StopSample();
							RestoreParam(ori_SignalOutput, ori_SignalInput, ori_GainA, ori_GainB, ori_DisplayMode, ori_TriggerMode, intOri0V, intOri0C, fltOriPosiV, fltOriNegaV, fltOriPosiC, fltOriNegaC, "B", true);
							k2400.OutputControl(false);
							BtnAutoCaliB.Enabled = true;
							return;
						}

						ReadOneData(ref dblSampData[n]);
						dblSaveData += dblSampData[n];
						Application.DoEvents();
					}

					dblSaveData /= 50;
					if ((i < 8))
					{
						FlaBPosiCurrSlope[i] = Convert.ToSingle((dblSaveData - IntBGainCurr0Posi[i]) / (iSetted[i] * Math.Pow(10, 6)));
						TxtBPosiCurrSlope[i].Text = FlaBPosiCurrSlope[i].ToString("0.######");
					}
					else
					{
						FlaBNegaCurrSlope[i - 8] = Convert.ToSingle((dblSaveData - IntBGainCurr0Posi[i - 8]) / (iSetted[i] * Math.Pow(10, 6)));
						TxtBNegaCurrSlope[i - 8].Text = FlaBNegaCurrSlope[i - 8].ToString("0.######");
					}
				}

				//测量完成，关闭数据采集

				StopSample();

				// The completed B run passes "B" and false; the abort paths and the catch pass
				// true.
				RestoreParam(ori_SignalOutput, ori_SignalInput, ori_GainA, ori_GainB, ori_DisplayMode, ori_TriggerMode, intOri0V, intOri0C, fltOriPosiV, fltOriNegaV, fltOriPosiC, fltOriNegaC, "B", false);


				k2400.OutputControl(false);
				BtnAutoCaliB.Enabled = true;

				if (ShrLanguage == 0)
				{
					LblBInfo.Text = "通道B校准完成";
				}
				else
				{
					LblBInfo.Text = "Channel B calibration completed";
				}

				StrInfo[2] = "通道B校准完成";
				StrInfo[3] = "Channel B calibration completed";
			}
			catch (Exception)
			{
				// Unwinds the B run as the channel A catch does, then reports a forced exit in
				// StrInfo indices 2 and 3.
				StopSample();
				RestoreParam(ori_SignalOutput, ori_SignalInput, ori_GainA, ori_GainB, ori_DisplayMode, ori_TriggerMode, intOri0V, intOri0C, fltOriPosiV, fltOriNegaV, fltOriPosiC, fltOriNegaC, "B", true);
				k2400.OutputControl(false);
				BtnAutoCaliB.Enabled = true;

				if (ShrLanguage == 0)
				{
					LblBInfo.Text = "通道B校准已强制退出";
				}
				else
				{
					LblBInfo.Text = "Channel B calibration has been forced out";
				}

				StrInfo[2] = "通道B校准已强制退出";
				StrInfo[3] = "Channel B calibration has been forced out";
			}
		}

		/// <summary>
		/// Clears the flag both runs poll; the running loop sees it at its next check, which inside
		/// a read loop is before the next reading.
		/// </summary>
		private void BtnStopCaliA_Click(object sender, System.EventArgs e)
		{
			BlnCurrCali = false;
		}

		private void OptTriggerMode_CheckedChanged(object sender, System.EventArgs e)
		{
			// TxtTrigOutpVolt is editable only while the first trigger option is checked; any
			// other choice disables it.
			if (OptTriggerMode[0].Checked == true)
			{
				TxtTrigOutpVolt.Enabled = true;
			}
			else
			{
				TxtTrigOutpVolt.Enabled = false;
			}
		}

		/// <summary>
		/// Validates all 48 channel A text boxes before changing any field: for each gain, both
		/// zero positions must be numeric and not negative, and all four slopes numeric and not
		/// zero. The first failing box shows a message naming that gain's label and ends the
		/// handler with nothing stored.
		/// </summary>
		private void BtnSaveDataA_Click(System.Object sender, System.EventArgs e)
		{
            int i;

			try
			{
				for (i = 0; i < 8; i++)
				{
					if (!IsNumber(TxtAGainVolt0Posi[i].Text))
					{
						if (ShrLanguage == 0)
						{
							MessageBox.Show(LblAGain[i].Text + "为空或非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						else
						{
							MessageBox.Show(LblAGain[i].Text + " is empty or non-digital, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						return;
					}

					if (!IsNumber(TxtAGainCurr0Posi[i].Text))
					{
						if (ShrLanguage == 0)
						{
							MessageBox.Show(LblAGain[i].Text + "为空或非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						else
						{
							MessageBox.Show(LblAGain[i].Text + " is empty or non-digital, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						return;
					}

					// A zero position of exactly 0 passes; only values below 0 are refused.
					if (Convert.ToInt32(TxtAGainVolt0Posi[i].Text) < 0)
					{
						if (ShrLanguage == 0)
						{
							MessageBox.Show(LblAGain[i].Text + "不能为负数，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						else
						{
							MessageBox.Show(LblAGain[i].Text + " cannot be negative, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						return;
					}

					if (Convert.ToInt32(TxtAGainCurr0Posi[i].Text) < 0)
					{
						if (ShrLanguage == 0)
						{
							MessageBox.Show(LblAGain[i].Text + "不能为负数，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						else
						{
							MessageBox.Show(LblAGain[i].Text + " cannot be negative, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						return;
					}

					if (!IsNumber(TxtAPosiVoltSlope[i].Text))
					{
						if (ShrLanguage == 0)
						{
							MessageBox.Show(LblAGain[i].Text + "为空或非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						else
						{
							MessageBox.Show(LblAGain[i].Text + " is empty or non-digital, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						return;
					}

					// Only a slope of exactly 0 is refused; negative slopes pass.
					if (Convert.ToSingle(TxtAPosiVoltSlope[i].Text) == 0)
					{
						if (ShrLanguage == 0)
						{
							MessageBox.Show(LblAGain[i].Text + "不能等于0，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						else
						{
							MessageBox.Show(LblAGain[i].Text + " cannot be equal to 0, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						return;
					}

					if (!IsNumber(TxtANegaVoltSlope[i].Text))
					{
						if (ShrLanguage == 0)
						{
							MessageBox.Show(LblAGain[i].Text + "为空或非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						else
						{
							MessageBox.Show(LblAGain[i].Text + " is empty or non-digital, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						return;
					}

					if (Convert.ToSingle(TxtANegaVoltSlope[i].Text) == 0)
					{
						if (ShrLanguage == 0)
						{
							MessageBox.Show(LblAGain[i].Text + "不能等于0，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						else
						{
							MessageBox.Show(LblAGain[i].Text + " cannot be equal to 0, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						return;
					}

					if (!IsNumber(TxtAPosiCurrSlope[i].Text))
					{
						if (ShrLanguage == 0)
						{
							MessageBox.Show(LblAGain[i].Text + "为空或非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						else
						{
							MessageBox.Show(LblAGain[i].Text + " is empty or non-digital, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						return;
					}

					if (Convert.ToSingle(TxtAPosiCurrSlope[i].Text) == 0)
					{
						if (ShrLanguage == 0)
						{
							MessageBox.Show(LblAGain[i].Text + "不能等于0，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						else
						{
							MessageBox.Show(LblAGain[i].Text + " cannot be equal to 0, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						return;
					}

					if (!IsNumber(TxtANegaCurrSlope[i].Text))
					{
						if (ShrLanguage == 0)
						{
							MessageBox.Show(LblAGain[i].Text + "为空或非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						else
						{
							MessageBox.Show(LblAGain[i].Text + " is empty or non-digital, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						return;
					}

					if (Convert.ToSingle(TxtANegaCurrSlope[i].Text) == 0)
					{
						if (ShrLanguage == 0)
						{
							MessageBox.Show(LblAGain[i].Text + "不能等于0，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						else
						{
							MessageBox.Show(LblAGain[i].Text + " cannot be equal to 0, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						return;
					}
				}

				// Every text here already went through the same conversion in the check pass, so
				// this copy meets no new format error.
				for (i = 0; i < 8; i++)
				{
					IntAGainVolt0Posi[i] = Convert.ToInt32(TxtAGainVolt0Posi[i].Text);
					IntAGainCurr0Posi[i] = Convert.ToInt32(TxtAGainCurr0Posi[i].Text);
					FlaAPosiVoltSlope[i] = Convert.ToSingle(TxtAPosiVoltSlope[i].Text);
					FlaANegaVoltSlope[i] = Convert.ToSingle(TxtANegaVoltSlope[i].Text);
					FlaAPosiCurrSlope[i] = Convert.ToSingle(TxtAPosiCurrSlope[i].Text);
					FlaANegaCurrSlope[i] = Convert.ToSingle(TxtANegaCurrSlope[i].Text);
				}

				// An exception in the checks, the conversions or SaveParam is reported by the
				// catch as a failed save.
				SaveParam();

				if (ShrLanguage == 0)
				{
					MessageBox.Show("参数保存完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					MessageBox.Show("Parameters are saved!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			catch (Exception)
			{
				if (ShrLanguage == 0)
				{
					MessageBox.Show("参数保存失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					MessageBox.Show("Failed to save the parameters!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}

		/// <summary>
		/// Channel B counterpart of the channel A save, with the same checks in the same order on
		/// the B text boxes and LblBGain labels.
		/// </summary>
		private void BtnSaveDataB_Click(System.Object sender, System.EventArgs e)
		{
            int i;

			try
			{
				for (i = 0; i < 8; i++)
				{
					if (!IsNumber(TxtBGainVolt0Posi[i].Text))
					{
						if (ShrLanguage == 0)
						{
							MessageBox.Show(LblBGain[i].Text + "为空或非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						else
						{
							MessageBox.Show(LblBGain[i].Text + " is empty or non-digital, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						return;
					}

					if (!IsNumber(TxtBGainCurr0Posi[i].Text))
					{
						if (ShrLanguage == 0)
						{
							MessageBox.Show(LblBGain[i].Text + "为空或非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						else
						{
							MessageBox.Show(LblBGain[i].Text + " is empty or non-digital, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						return;
					}

					// Same rule as channel A: zero positions of 0 pass, values below 0 are
					// refused.
					if (Convert.ToInt32(TxtBGainVolt0Posi[i].Text) < 0)
					{
						if (ShrLanguage == 0)
						{
							MessageBox.Show(LblBGain[i].Text + "不能为负数，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						else
						{
							MessageBox.Show(LblBGain[i].Text + " cannot be negative, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						return;
					}

					if (Convert.ToInt32(TxtBGainCurr0Posi[i].Text) < 0)
					{
						if (ShrLanguage == 0)
						{
							MessageBox.Show(LblBGain[i].Text + "不能为负数，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						else
						{
							MessageBox.Show(LblBGain[i].Text + " cannot be negative, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						return;
					}

					if (!IsNumber(TxtBPosiVoltSlope[i].Text))
					{
						if (ShrLanguage == 0)
						{
							MessageBox.Show(LblBGain[i].Text + "为空或非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						else
						{
							MessageBox.Show(LblBGain[i].Text + " is empty or non-digital, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						return;
					}

					if (Convert.ToSingle(TxtBPosiVoltSlope[i].Text) == 0)
					{
						if (ShrLanguage == 0)
						{
							MessageBox.Show(LblBGain[i].Text + "不能等于0，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						else
						{
							MessageBox.Show(LblBGain[i].Text + " cannot be equal to 0, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						return;
					}

					if (!IsNumber(TxtBNegaVoltSlope[i].Text))
					{
						if (ShrLanguage == 0)
						{
							MessageBox.Show(LblBGain[i].Text + "为空或非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						else
						{
							MessageBox.Show(LblBGain[i].Text + " is empty or non-digital, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						return;
					}

					if (Convert.ToSingle(TxtBNegaVoltSlope[i].Text) == 0)
					{
						if (ShrLanguage == 0)
						{
							MessageBox.Show(LblBGain[i].Text + "不能等于0，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						else
						{
							MessageBox.Show(LblBGain[i].Text + " cannot be equal to 0, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						return;
					}

					if (!IsNumber(TxtBPosiCurrSlope[i].Text))
					{
						if (ShrLanguage == 0)
						{
							MessageBox.Show(LblBGain[i].Text + "为空或非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						else
						{
							MessageBox.Show(LblBGain[i].Text + " is empty or non-digital, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						return;
					}

					if (Convert.ToSingle(TxtBPosiCurrSlope[i].Text) == 0)
					{
						if (ShrLanguage == 0)
						{
							MessageBox.Show(LblBGain[i].Text + "不能等于0，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						else
						{
							MessageBox.Show(LblBGain[i].Text + " cannot be equal to 0, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						return;
					}

					if (!IsNumber(TxtBNegaCurrSlope[i].Text))
					{
						if (ShrLanguage == 0)
						{
							MessageBox.Show(LblBGain[i].Text + "为空或非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						else
						{
							MessageBox.Show(LblBGain[i].Text + " is empty or non-digital, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						return;
					}

					if (Convert.ToSingle(TxtBNegaCurrSlope[i].Text) == 0)
					{
						if (ShrLanguage == 0)
						{
							MessageBox.Show(LblBGain[i].Text + "不能等于0，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						else
						{
							MessageBox.Show(LblBGain[i].Text + " cannot be equal to 0, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						return;
					}
				}

				// Copies into the B arrays only after all eight gains passed; an exception from
				// SaveParam then shows the save-failed message.
				for (i = 0; i < 8; i++)
				{
					IntBGainVolt0Posi[i] = Convert.ToInt32(TxtBGainVolt0Posi[i].Text);
					IntBGainCurr0Posi[i] = Convert.ToInt32(TxtBGainCurr0Posi[i].Text);
					FlaBPosiVoltSlope[i] = Convert.ToSingle(TxtBPosiVoltSlope[i].Text);
					FlaBNegaVoltSlope[i] = Convert.ToSingle(TxtBNegaVoltSlope[i].Text);
					FlaBPosiCurrSlope[i] = Convert.ToSingle(TxtBPosiCurrSlope[i].Text);
					FlaBNegaCurrSlope[i] = Convert.ToSingle(TxtBNegaCurrSlope[i].Text);
				}

				SaveParam();

				if (ShrLanguage == 0)
				{
					MessageBox.Show("参数保存完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					MessageBox.Show("Parameters are saved!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			catch (Exception)
			{
				if (ShrLanguage == 0)
				{
					MessageBox.Show("参数保存失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					MessageBox.Show("Failed to save the parameters!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}

		private void BtnStopCaliB_Click(object sender, System.EventArgs e)
		{
			// Clears the same BlnCurrCali flag as the channel A stop button, so it also stops a
			// channel A run.
			BlnCurrCali = false;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer component container is disposed only on an explicit dispose;
			// base.Dispose runs in both cases.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
