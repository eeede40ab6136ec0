/*
 * Turns each button of the camera control window into a command for the main window, which does
 * the actual work. Most buttons go through PTZCtrl, which pairs a fixed command with the selected
 * PTZ type and the model text. Continuous move, stop and the two preset actions call the main
 * window directly. Closing the window only hides it, so the same instance, with whatever its boxes
 * hold, stays alive to be shown again.
 */
using static PlatformSDKSample.PlatformSDK;

namespace PlatformSDKSample
{
    public partial class PTZPanel
    {
        /// <summary>
        /// Main window that carries out every command sent from this panel; it is set once in the
        /// constructor and not replaced here.
        /// </summary>
        private MainUI mainUI;

        public PTZPanel(MainUI pMainUI)
        {
            // Builds the controls and hooks their Click handlers to the methods below, so no click
            // can reach a handler before the form exists.
            InitializeComponent();
            this.mainUI = pMainUI;
        } 

        private void PTZPanel_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            //ˉPTZ窗口
            this.Hide();
            // Cancelling the close keeps the form and its controls from being disposed, so the
            // owner can show this same instance again later.
            e.Cancel = true;
        }

        #region PTZ

        //PTZ复合控制
        private void PTZCtrl(EPTZCommand cmd)
        {
            // SelectedIndex is -1 when no type is chosen; the command is then dropped without any
            // message. The type box starts at index 0, so this only happens if the selection is
            // cleared.
            if (this.comboBoxPtzType.SelectedIndex < 0)
            {
                return;
            }
            

            // The cast turns the list position into the enum value with that number, so the item
            // order ("Physical PTZ" at 0, "ePTZ" at 1) must match the numbering of EPTZType.
            EPTZType ptzType = (EPTZType)this.comboBoxPtzType.SelectedIndex;

            // The model is sent as the box's Text, which stays empty until a model is picked or
            // typed, because the model box has no default selection.
            this.mainUI.PTZCtrl(cmd, ptzType, this.comboBoxPtzModel.Text);
        }

        //上
        private void buttonPtzUp_Click(object sender, System.EventArgs e)
        {
            PTZCtrl(EPTZCommand.up);
        }

        //右上
        private void buttonPtzRightUp_Click(object sender, System.EventArgs e)
        {
            PTZCtrl(EPTZCommand.rightUp);
        }

        //右
        private void buttonPtzRight_Click(object sender, System.EventArgs e)
        {
            PTZCtrl(EPTZCommand.right);
        }

        //右下
        private void buttonPtzRightDown_Click(object sender, System.EventArgs e)
        {
            PTZCtrl(EPTZCommand.rightDown);
        }


        //下
        private void buttonPtzDown_Click(object sender, System.EventArgs e)
        {
            PTZCtrl(EPTZCommand.down);
        }

        //左下
        private void buttonPtzLeftDown_Click(object sender, System.EventArgs e)
        {
            PTZCtrl(EPTZCommand.leftDown);
        }

        //左
        private void buttonPtzLeft_Click(object sender, System.EventArgs e)
        {
            PTZCtrl(EPTZCommand.left);
        }

        //左上
        private void buttonPtzLeftUp_Click(object sender, System.EventArgs e)
        {
            PTZCtrl(EPTZCommand.leftUp);
        }

        //home
        private void buttonPtzHome_Click(object sender, System.EventArgs e)
        {
            PTZCtrl(EPTZCommand.home);
        }

        //缩小
        private void buttonPtzZoomOut_Click(object sender, System.EventArgs e)
        {
            PTZCtrl(EPTZCommand.zoomOut);
        }

        //放大
        private void buttonPtzZoomIn_Click(object sender, System.EventArgs e)
        {
            PTZCtrl(EPTZCommand.zoomIn);
        }

        //Start水平转动
        private void buttonPanStart_Click(object sender, System.EventArgs e)
        {
            PTZCtrl(EPTZCommand.startPan);
        }

        //Stop水平转动
        private void buttonPanStop_Click(object sender, System.EventArgs e)
        {
            PTZCtrl(EPTZCommand.stopPan);
        }

        //焦距调整参数： 太远，靠近，自动调节

        //太近
        private void buttonFocusNear_Click(object sender, System.EventArgs e)
        {
            PTZCtrl(EPTZCommand.focusNear);
        }

        //太远
        private void buttonFocusFar_Click(object sender, System.EventArgs e)
        {
            PTZCtrl(EPTZCommand.focusFar);
        }

        //自动
        private void buttonFocusAuto_Click(object sender, System.EventArgs e)
        {
            PTZCtrl(EPTZCommand.focusAuto);
        }
        #endregion

        #region iris

        //iris调节通用指令
        //Open
        private void buttonIrisOpen_Click(object sender, System.EventArgs e)
        {
            PTZCtrl(EPTZCommand.irisOpen);
        }

        //Stop
        private void buttonIrisStop_Click(object sender, System.EventArgs e)
        {
            PTZCtrl(EPTZCommand.irisClose);
        }
        //Auto
        private void buttonIrisAuto_Click(object sender, System.EventArgs e)
        {
            PTZCtrl(EPTZCommand.irisAuto);
        }
        //设置home
        private void buttonSetHome_Click(object sender, System.EventArgs e)
        {
            PTZCtrl(EPTZCommand.setHome);
        }

        //进入默认home
        private void buttonDefaultHome_Click(object sender, System.EventArgs e)
        {
            PTZCtrl(EPTZCommand.defaultHome);
        }

        //巡航
        private void buttonPatrol_Click(object sender, System.EventArgs e)
        {
            PTZCtrl(EPTZCommand.startPatrol);
        }

        #endregion        

        #region Continuous move

        //连续转动
        private void buttonContinuousPTZ_Click(object sender, System.EventArgs e)
        {
            // The arguments are speed, X, Y, in that order. The boxes default to speed 1 and X, Y
            // 0. Nothing is sent while a box holds no whole number.
            int speed, x, y;
            if (!int.TryParse(this.textBoxSpeed.Text, out speed) || !int.TryParse(this.textBoxX.Text, out x)
                || !int.TryParse(this.textBoxY.Text, out y))
            {
                // The || checks stop at the first box that fails to parse, so later boxes are not
                // read and this one message covers all three.
                EventLog.Write("Speed, X and Y must be whole numbers");
                return;
            }
            mainUI.ContinuousPTZCtrl(speed, x, y);
        }

        //停止
        private void buttonStopPTZ_Click(object sender, System.EventArgs e)
        {
            mainUI.StopPTZCtrl();
        }

        //转到指定的预置位
        private void MoveToPreset(object sender, System.EventArgs e)
        {
            // The preset name is passed exactly as typed, including an empty box; nothing is
            // checked here.
            this.mainUI.PTZMoveToPreset(this.inputPresetName.Text);
        }

        //获取所有当前可见的预置位
        private void GetPresetList(object sender, System.EventArgs e)
        {
            // Nothing comes back to this handler; any list that is fetched is handled by the main
            // window.
            this.mainUI.GetPTZPresetList();
        }
        #endregion
    }
}
