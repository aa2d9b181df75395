/*
 * Polls a stage controller over a serial link and keeps each axis's buttons in step with its
 * motion. CheckStatusLoop reads positions and inputs while nothing is tracked as moving; when the
 * Busy array shows a moving axis, it adds that axis to the shared MovingAxisOnGUI list and calls
 * BusyLoop. BusyLoop polls until no axis is busy, restores the buttons and empties the list.
 * ABS_Exec, REL_Exec and Recover_Click start moves, and ABS_Exec and REL_Exec add their axis to
 * that list, while a press on a busy axis sends a slow-down stop instead. Both loops pump
 * Application.DoEvents so the form stays responsive, and StopRequest ends either loop.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace StageControl
{
	public partial class StageControl : UserControl
	{
		#region BusyLoopRunning
		/// <summary>
		/// Set for the whole run of BusyLoop; CheckStatusLoop skips its own polling while this is
		/// true, so the two loops never send commands together.
		/// </summary>
		[Browsable(false)]
		public Boolean BusyLoopRunning
		{
			get
			{
				return _BusyLoopRunnning;
			}
			set
			{
				_BusyLoopRunnning = value;
			}
		}
		#endregion

		#region ReadPosAndSt
		public Boolean ReadPositionsAndStatusRunning
		{
			get
			{
				return _ReadPositionsAndStatusRunnning;
			}
			set
			{
				_ReadPositionsAndStatusRunnning = value;
			}
		}

		/// <summary>
		/// For each axis in turn it sends STR, then RDP, then RDE only if the RDP reply was
		/// accepted. Controllers flagged by IsARIorTAUorHTS then get a single RIN, ROT and RSV pass
		/// covering all axes. Exceptions go to the caller unchanged.
		/// </summary>
		public virtual void ReadPositionsAndStatus(AxisControl[] AxisControls1)
		{
			try
			{
				for (int Num = 0; Num < AxisControls1.Length; Num++)
				{
					Application.DoEvents();

					STR_Exec(AxisControls1[Num]);
					if (IsReplyOK("STR"))
					{
						// "ja" picks the Japanese text; any other Language value falls back to
						// English.
						switch (Language)
						{
							case "ja":
								StatusText =
									string.Format("{0} Ver.{1}に接続しています。", ControllerType, Version);
								break;
							default:
								StatusText =
									string.Format("I have a connection to {0} Ver.{1}. ", ControllerType, Version);
								break;
						}
					}
					Application.DoEvents();

					RDP_Exec(AxisControls1[Num]);
					if (IsReplyOK("RDP"))
					{
						Application.DoEvents();
						RDE_Exec(AxisControls1[Num]);
					}
				}

				if (IsARIorTAUorHTS)
				{
					Application.DoEvents();
					RIN_Exec();

					Application.DoEvents();
					ROT_Exec();

					Application.DoEvents();
					RSV_Exec(AxisControls1);
				}
			}
			catch
			{
				throw;
			}
		}
		#endregion

		#region MovingAxisOnGUI
		/// <summary>
		/// Holds the axes treated as moving. The click handlers and CheckStatusLoop add to it,
		/// BusyLoop removes from it and clears it.
		/// </summary>
		public ArrayList MovingAxisOnGUI
		{
			get
			{
				return _MovingAxisOnGUI;
			}
		}

		public AxisControl[] MovingAxisControl
		{
			get
			{
				// Builds a new typed array on each read, so later changes to the list do not show
				// up in an array already returned.
				return Array.ConvertAll(MovingAxisOnGUI.ToArray(), (x) => (AxisControl)x);
			}
		}
		#endregion

		/// <summary>
		/// Busy信号をチェックし、各軸の動作完了を確認し、再度、ポーリング開始
		/// </summary>
		/// <remarks>Busy信号をチェックし、各軸の動作完了を確認し、再度、ポーリング開始</remarks>
		public virtual void BusyLoop()
		{
			// A call while the loop runs leaves it to the running one, whose state the finally
			// block below must not reset.
			if (BusyLoopRunning == true)
			{
				return;
			}
			try
			{
				// Set inside the try so that the finally block clears it on every exit path.
				BusyLoopRunning = true;

				bool AxisRemoved = false;
				// With an empty list the index below is -1; the exception that follows is
				// swallowed by the empty catch, and the finally block ends the call.
				DateTime StartTime = DateTime.Now;
				AxisControl[] movingAxes = Array.ConvertAll(MovingAxisOnGUI.ToArray(), (x) => (AxisControl)x);
				// Waits for the last axis in the snapshot to leave BusyStatus 0, sending STR on
				// each pass, but gives up after 3000 ms. For example, if the status is still 0 at
				// 3.0 s, the loop breaks and completion polling starts anyway.
				while (movingAxes[movingAxes.Length - 1].BusyStatus.Equals(0))
				{
					if (StopRequest == true)
					{
						return;
					}
					STR_Exec(movingAxes[movingAxes.Length - 1]);
					if (StartTime.AddMilliseconds(3000) <= DateTime.Now)
					{
						Application.DoEvents();
						break;
					}
				}

				// Polls until no axis reports busy. A stop request sends STP_Exec(StopMode.Emergency) and leaves,
				// and the finally block then clears the moving list.
				while (true)
				{
					Application.DoEvents();

					if (StopRequest == true)
					{
						STP_Exec(StopMode.Emergency);
						break;
					}

					#region 位置データを取得する。
					// Reads every axis on each pass, not only the moving ones.
					ReadPositionsAndStatus(AxisControls1);
					#endregion

					#region ポジションボタンの表示とBusy信号を再監視させる。
					Application.DoEvents();
					try
					{
						// For each axis whose BusyStatus is 0, re-enables ABS and REL, recolours
						// the three buttons and resets the CW and CCW images. If the parallel run
						// throws, the catch below repeats this one axis at a time for every
						// stopped axis.
						Parallel.ForEach(movingAxes, (Axis1) =>
						{
							if (Axis1.BusyStatus.Equals(0))
							{
								try
								{
									Axis1.ABS.Enabled = true;
									Axis1.REL.Enabled = true;
									Parallel.Invoke(
										() => Axis1.ChangeButtonColor(Axis1.ABS, Axis1.BusyStatus),
										() => Axis1.ChangeButtonColor(Axis1.REL, Axis1.BusyStatus),
										() => Axis1.ChangeButtonColor(Axis1.Recover, Axis1.BusyStatus),
										() => Axis1.CW.ImageIndex = 0,
										() => Axis1.CCW.ImageIndex = 1);
								}
								catch
								{
									// Same updates done one after another when the parallel invoke
									// for this axis fails.
									Axis1.ChangeButtonColor(Axis1.ABS, Axis1.BusyStatus);
									Axis1.ChangeButtonColor(Axis1.REL, Axis1.BusyStatus);
									Axis1.ChangeButtonColor(Axis1.Recover, Axis1.BusyStatus);
									Axis1.ABS.Enabled = true;
									Axis1.REL.Enabled = true;
									Axis1.CW.ImageIndex = 0;
									Axis1.CCW.ImageIndex = 1;
								}
								Application.DoEvents();
							}
						});
					}
					catch
					{
						foreach (AxisControl Axis1 in movingAxes)
						{
							if (Axis1.BusyStatus.Equals(0))
							{
								Axis1.ChangeButtonColor(Axis1.ABS, Axis1.BusyStatus);
								Axis1.ChangeButtonColor(Axis1.REL, Axis1.BusyStatus);
								Axis1.ChangeButtonColor(Axis1.Recover, Axis1.BusyStatus);
								Axis1.ABS.Enabled = true;
								Axis1.REL.Enabled = true;
								Axis1.CW.ImageIndex = 0;
								Axis1.CCW.ImageIndex = 1;
							}
							Application.DoEvents();
						}
					}
					try
					{
						// Takes stopped axes out of the shared ArrayList, a synchronized one, so
						// the concurrent Remove calls are safe. Should the parallel run throw, the
						// catch removes every polled axis, busy or not.
						Parallel.ForEach(movingAxes, (Axis1) =>
						{
							if (Axis1.BusyStatus.Equals(0))
							{
								MovingAxisOnGUI.Remove(Axis1);
								// Inside the parallel body this flag only ever goes from false to
								// true, so concurrent writes can't disagree.
								if (AxisRemoved.Equals(false))
								{
									AxisRemoved = true;
								}
							}
						});
					}
					catch
					{
						foreach (AxisControl Axis1 in movingAxes)
						{
							MovingAxisOnGUI.Remove(Axis1);
							if (AxisRemoved.Equals(false))
							{
								AxisRemoved = true;
							}
						}
					}
					// Rebuilds the snapshot of moving axes when at least one was removed or another
					// was added (an origin return started meanwhile), so the next pass polls just
					// the axes still running.
					if (AxisRemoved == true || movingAxes.Length != MovingAxisOnGUI.Count)
					{
						try
						{
							// The two actions don't depend on each other, so the order in which
							// they run makes no difference.
							Parallel.Invoke(
								() => { movingAxes = Array.ConvertAll(MovingAxisOnGUI.ToArray(), (x) => (AxisControl)x); },
								() => { AxisRemoved = false; });
						}
						catch
						{
							movingAxes = Array.ConvertAll(MovingAxisOnGUI.ToArray(), (x) => (AxisControl)x);
							AxisRemoved = false;
						}
					}
					#endregion
					Application.DoEvents();

					// Exit depends on the Busy array, not on the snapshot. For example, Busy
					// {false, false, true} keeps the loop going even when every tracked axis has
					// stopped.
					if (Busy.Contains(true) == false)
					{
						break;
					}
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				// Runs after a stop, a timeout break, an exception or the normal exit alike, so
				// any axes still in the list are dropped from tracking.
				BusyLoopRunning = false;
				MovingAxisOnGUI.Clear();
			}
		}

		#region StatusLoopRunning
		public Boolean StatusLoopRunning
		{
			get
			{
				return _StatusLoopRunning;
			}
			set
			{
				_StatusLoopRunning = value;
			}
		}
		#endregion

		/// <summary>
		/// Runs until StopRequest, the emergency signal or a lost connection ends it. While
		/// BusyLoop runs or the moving list is not empty, each pass only pumps events. Polling is
		/// also skipped while ProgrammableGridRunning is true.
		/// </summary>
		public void CheckStatusLoop()
		{
			try
			{
				// An early return here leaves the flag true, because another run owns it.
				if (StatusLoopRunning == true)
				{
					return;
				}
				StatusLoopRunning = true;

				Application.DoEvents();

				Application.DoEvents();
				while (true)
				{
					Application.DoEvents();
					if (StopRequest == true)
					{
						break;
					}

					if ((BusyLoopRunning.Equals(false)) && (MovingAxisOnGUI.Count.Equals(0)))
					{
						Application.DoEvents();
						// An emergency signal value of 1 sets the warning text and ends the loop.
						if (DigitalIO1.EmergencySignal.Equals(1))
						{
							#region 緊急停止信号のとき
							switch (Language)
							{
								case "ja":
									StatusText = "緊急停止信号を検出しました。安全を確認してください。";
									break;
								default:
									StatusText = "I detected the EMG signal. Please keep your safety.";
									break;
							}
							break;
							#endregion
						}
						if (Connected.Equals(false))
						{
							break;
						}
						if (ProgrammableGridRunning.Equals(false))
						{
							// Compares MotorPositions before and after the RDP read, and sends STR
							// only to axes whose value changed. For example, axis 1 moving from
							// 100 to 150 gets STR, while an unchanged axis 0 does not.
							double[] posBefore = MotorPositions;
							RDP_Exec(AxisControls1);
							RIN_Exec();
							for (int Index = 0; Index < AxisControls1.Length; Index++)
							{
								if (MotorPositions[Index].Equals(posBefore[Index]) == false)
								{
									STR_Exec(AxisControls1[Index]);
								}
							}

							if (Busy.Contains(true))
							{
								// Busy[i] is paired with AxisControls1[i]; each busy axis not yet
								// tracked is added. BusyLoop then runs to its end before the next
								// pass.
								Parallel.For(0, Busy.Length, (i) =>
								{
									if (Busy[i].Equals(true) && MovingAxisOnGUI.Contains(AxisControls1[i]) == false)
									{
										MovingAxisOnGUI.Add(AxisControls1[i]);
									}
								});
								BusyLoop();
							}
							else
							{
								Parallel.ForEach(AxisControls1, (Axis1) =>
								{
									Axis1.ChangeButtonColor(Axis1.ABS, Axis1.BusyStatus);
									Axis1.ChangeButtonColor(Axis1.REL, Axis1.BusyStatus);
									Axis1.ChangeButtonColor(Axis1.Recover, Axis1.BusyStatus);
								});
							}
						}
					}
				}

				// Reached only through a break from the loop; this lets a later call start a fresh
				// loop.
				StatusLoopRunning = false;
			}
			catch (Exception)
			{
				// On any exception, every axis gets its buttons recoloured and ABS and REL
				// re-enabled, and is removed from the moving list before the flag is cleared.
				foreach (AxisControl Axis1 in AxisControls1)
				{
					Parallel.Invoke(
						() => Axis1.ChangeButtonColor(Axis1.ABS, Axis1.BusyStatus),
						() => Axis1.ChangeButtonColor(Axis1.REL, Axis1.BusyStatus),
						() => Axis1.ChangeButtonColor(Axis1.Recover, Axis1.BusyStatus));
					Axis1.ABS.Enabled = true;
					Axis1.REL.Enabled = true;
					MovingAxisOnGUI.Remove(Axis1);
				}
				StatusLoopRunning = false;
			}
		}

		#region ProgrammableGridRunning
		public Boolean ProgrammableGridRunning
		{
			get
			{
				return _ProgrammableGridRunning;
			}
			set
			{
				_ProgrammableGridRunning = value;
			}
		}
		#endregion

		#region ABS_Clickイベント
		/// <summary>
		/// Finds the axis with this PM number and clears its Selected flag. A busy axis gets a
		/// slow-down stop and no move, so a second press stops a running axis. Otherwise the axis
		/// gets the ABS colour for state 1, REL is disabled, the axis is tracked and APS is sent.
		/// If no axis matches, APS is still sent.
		/// </summary>
		public void ABS_Exec(int PM_Number, int Speed, int MotorPulse)
		{
			try
			{
				for (int Index = 0; Index < ControlAxesCount; Index++)
				{
					if (AxisControls1[Index].PM_Number.Equals(PM_Number))
					{
						AxisControls1[Index].Selected = false;

						if (AxisControls1[Index].BusyStatus > 0)
						{
							STP_Exec(AxisControls1[Index].PM_Number, StopMode.SlowDown);
							return;
						}
						AxisControls1[Index].ChangeButtonColor(AxisControls1[Index].ABS, 1);
						AxisControls1[Index].REL.Enabled = false;
						MovingAxisOnGUI.Add(AxisControls1[Index]);
						break;
					}
				}

				APS_Exec(PM_Number, Speed, MotorPulse);

				for (int Index = 0; Index < ControlAxesCount; Index++)
				{
					if (AxisControls1[Index].Selected.Equals(true))
					{
						return;
					}
				}
			}
			catch (Exception)
			{
				throw;
			}
		}
		#endregion

		#region REL_Clickイベント
		/// <summary>
		/// Moves the axis whose REL button raised the event, then every axis still Selected.
		/// REL_Exec has already cleared Selected on the clicked axis, so the second loop does not
		/// move it twice.
		/// </summary>
		public void REL_Click(Object sender, EventArgs e)
		{
			try
			{
				foreach (AxisControl Axis1 in AxisControls1)
				{
					if (Axis1.REL.Equals(sender))
					{
						REL_Exec(Axis1.PM_Number, Axis1.Speed, Axis1.REL_Pulse);
					}
				}
				for (int Index = 0; Index < AxisControls1.Length; Index++)
				{
					if ((AxisControls1[Index].Selected == true) && (AxisControls1[Index].ABS.Equals(sender) == false))
					{
						REL_Exec(AxisControls1[Index].PM_Number, AxisControls1[Index].Speed, AxisControls1[Index].REL_Pulse);
					}
				}
			}
			catch (Exception)
			{
				throw;
			}
		}
		#endregion

		#region REL_Execイベント
		/// <summary>
		/// Same steps as ABS_Exec, but sends RPS and disables ABS instead of REL.
		/// </summary>
		public void REL_Exec(int PM_Number, int Speed, int MotorPulse)
		{
			try
			{
				for (int Index = 0; Index < ControlAxesCount; Index++)
				{
					if (AxisControls1[Index].PM_Number.Equals(PM_Number))
					{
						AxisControls1[Index].Selected = false;

						if (AxisControls1[Index].BusyStatus > 0)
						{
							STP_Exec(AxisControls1[Index].PM_Number, StopMode.SlowDown);
							return;
						}
						AxisControls1[Index].ChangeButtonColor(AxisControls1[Index].REL, 1);
						AxisControls1[Index].ABS.Enabled = false;
						MovingAxisOnGUI.Add(AxisControls1[Index]);
						break;
					}
				}

				RPS_Exec(PM_Number, Speed, MotorPulse);


				for (int Index = 0; Index < ControlAxesCount; Index++)
				{
					if (AxisControls1[Index].Selected.Equals(true))
					{
						return;
					}
				}
			}
			catch (Exception)
			{
				throw;
			}
		}
		#endregion

		#region Recoverイベント
		/// <summary>
		/// A negative BtnIndex result is treated as all axes. If the clicked button is Lime, the
		/// click stops motion: one global slow-down stop for all axes, or a stop for the single
		/// axis whose Recover button is Lime. Otherwise ORG_Exec runs for all axes or the one index
		/// below ControlAxesCount, and then BusyLoop polls.
		/// </summary>
		public void Recover_Click(Object sender, EventArgs e)
		{
			try
			{
				int AxisIndex = BtnIndex((Button)sender);
				if (((Button)sender).BackColor.Equals(Color.Lime))
				{
					if (AxisIndex < 0)
					{
						foreach (AxisControl AxisControl1 in AxisControls1)
						{
							STP_Exec(StopMode.SlowDown);
							return;
						}
					}
					else
					{
						if (AxisControls1[AxisIndex].Recover.BackColor.Equals(Color.Lime))
						{
							STP_Exec(AxisControls1[AxisIndex].PM_Number, StopMode.SlowDown);
							return;
						}
					}
				}
				if (AxisIndex < 0)
				{
					for (AxisIndex = 0; AxisIndex < ControlAxesCount; AxisIndex++)
					{
						ORG_Exec(AxisControls1[AxisIndex]);
					}
				}
				else
				{
					if (AxisIndex < ControlAxesCount)
					{
						ORG_Exec(AxisControls1[AxisIndex]);
					}
				}
				BusyLoop();
			}
			catch (Exception)
			{
				throw;
			}
		}
		#endregion

		#region Cmbイベント

				#region AvailablePortName
		/// <summary>
		/// 名前を取得するプロパティです。
		/// </summary>
		/// <remarks>名前を取得するプロパティです。</remarks>
		[Browsable(false)]
		public String[] AvailablePortNames
		{
			get
			{
				return SerialPort.GetPortNames();
			}
		}
		#endregion

				#region PortName
		/// <summary>
		/// コントローラが接続されているCOMポートの名前です。
		/// </summary>
		/// <remarks>コントローラが接続されているCOMポートの名前です。</remarks>
		[Category("SerialControl")]
		[Description("コントローラが接続されているCOMポートの名前です。")]
		public String PortName
		{
			get
			{
				return serialControl1.PortName;
			}
			set
			{
				// Names missing from the current system port list are ignored, and so is null. A
				// name equal to the current one causes no reassignment.
				if (AvailablePortNames.Contains(value))
				{
					if (value.Equals(serialControl1.PortName) == false)
					{
						serialControl1.PortName = value;
					}
				}
			}
		}
		#endregion

		#region Baudrate
		/// <summary>
		/// コントローラーとの通信速度（ボーレート）です。
		/// </summary>
		/// <remarks>コントローラーとの通信速度（ボーレート）です。</remarks>
		[Category("SerialControl")]
		[Description("コントローラ-との通信速度（ボーレート）です。")]
		public int Baudrate
		{
			get
			{
				return serialControl1.Baudrate;
			}
			set
			{
				// Only these five rates are applied; any other value, such as 4800, leaves the
				// rate unchanged.
				switch (value)
				{
					case 9600:
					case 19200:
					case 38400:
					case 57600:
					case 115200:
						serialControl1.Baudrate = value;
						break;
				}
			}
		}
		#endregion
		#endregion

		#region RSYイベント
		/// <summary>
		/// <para>RSY コマンドは、システムパラメータ値を読み込むときに使用します。設定コマンド WSY で設定した値、またはスイッチの設定値を読み込みます。RSY は、システム パラメータ値の 1 つのみ読み出しできます。スイッチ設定値を読み込む場合は、SYS No.999 を使用します。</para>
		/// <para>RSY command is used to read a system parameter value. It reads out the value that was set by a command WSY or value in the switch.  RSY will read out only one value of the system parameters. When you read value in the switch, use the SYS number 999.</para>
		/// </summary>
		public void RSY_Exec(int PM_Number , int SYS_Number , ref int Parameter )
		{
			// Sends RSY with the PM and SYS numbers, passing 3000 to SendRemoteCommand. Parameter
			// is overwritten only when the reply is accepted and its first field echoes the SYS
			// number; otherwise the caller's value stays. A second field that is not numeric makes
			// Convert.ToInt32 throw, and the exception is passed on.
			try
			{
				serialControl1.Param.SendingCommand = "RSY";
				serialControl1.Param.SendingPmNo = PM_Number;
				serialControl1.Param.SendingParameterAppend(SYS_Number);
				serialControl1.SendRemoteCommand(3000);

				if (IsReplyOK("RSY"))
				{
					if (serialControl1.Param.RecievedParameters[0].Equals(SYS_Number.ToString()))
					{
						Parameter = Convert.ToInt32(serialControl1.Param.RecievedParameters[1]);
					}
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Discards the parsed integer and returns ReceivedText, whether or not the SYS number
		/// matched.
		/// </summary>
		public string RSY_Exec(int PM_Number, int SYS_Number)
		{
			try
			{
				int Dmy = 0;
				RSY_Exec(PM_Number, SYS_Number, ref Dmy);
				return this.ReceivedText;
			}
			catch
			{
				throw;
			}
		}
		#endregion
	}
}
