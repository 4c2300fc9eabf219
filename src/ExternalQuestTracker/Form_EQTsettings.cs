/*
 * Settings dialog that edits the shared Ruler.gatt settings object in place. On load it copies
 * each gatt value into its control, and every control's change handler writes straight back to
 * gatt. The opacity and polling handlers also push the new value onto the live windows and timer
 * at once, so changes take effect before anything is saved. The OK button persists gatt through
 * the owning Ruler's saveGAttribute, and both OK and closing the form clear the Ruler's
 * haveEQTsetting flag. The pointer field must be set before the form loads.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics; //Processを使うのに必要
using System.IO;  //Streamを使うのに必要
using System.Media;  //SoundPlayerを使うのに必要
using System.Threading; //スレッド処理を行うのに必要
using System.Globalization;  //UTF8エンコードを使うのに必要
using System.Drawing; //System.DrawingのImageクラスを使う必要があるため

namespace ExternalQuestTracker
{
    public partial class Form_EQTsettings : Form
    {
        /// <summary>
        /// Owning Ruler window. Load reads its Location, and the OK, closing and polling-period
        /// handlers use it, so it must be assigned before the form is shown or those paths throw
        /// NullReferenceException.
        /// </summary>
        public Ruler pointer;  //メインウィンドウ、RulerフォームのポインタRefプロパティにRulerフォームのポインタが入る。

        public Form_EQTsettings()
        {
            InitializeComponent();
        }

        //フォーム開始
        private void Form_EQTsettings_Load(object sender, EventArgs e)
        {
            //---デザイナ上では設定フォームの初期位置の一番自由度がなかった
            //---なのでキーボード入力画面の配置位置を変更する
            if (pointer.Location.X - 300 > 0 && pointer.Location.Y - 300 > 0)
            {
                // Places the dialog 300 pixels left of and above the Ruler only when both offsets
                // stay positive. For example, a Ruler at (500, 400) gives (200, 100), while at
                // (250, 600) the designer's default position is kept.
                this.Location = new Point(pointer.Location.X - 300, pointer.Location.Y - 300);
            }

            //---設定が反映できるように、チェックボックスを変更しておこう
            checkBox_hidescreenshot.Checked = Ruler.gatt.hidescreenshot;  //PrintScreen時に隠れる
            checkBox_enableSound.Checked = Ruler.gatt.enableSound;  //quest_auth時に音を鳴らす
            checkBox_repeatableOverwrite.Checked = Ruler.gatt.repeatableOverwrite;  //繰り返しクエストを毎回トラックする

            // Any assignment here that changes a control's value raises that control's change
            // handler below, which writes the same value back to gatt. A stored period outside the
            // spinner's 1000–20000 range makes this setter throw ArgumentOutOfRangeException.
            numericUpDown_recallTimerPeriod.Value = Ruler.gatt.recallTimerPeriod;  //ログファイル監視間隔(ms)

            //---ウィンドウの不透明度を変更できるように
            numericUpDown_transPercent_sayRichText.Value = (int)Math.Round(Ruler.gatt.transPercent_sayRichText * 100);  //Sayウィンドウのウィンドウ不透明度
            // Opacity is stored as a fraction and shown as a rounded percent, so 0.853 becomes 85.
            // These spinners keep the NumericUpDown default range of 0–100, so a stored fraction
            // above 1 or below 0 makes the assignment throw.
            numericUpDown_transPercent_questTrack.Value = (int)Math.Round(Ruler.gatt.transPercent_questTrack * 100);  //QuestTreeウィンドウのウィンドウ不透明度
            numericUpDown_transPercent_qcontentForm.Value = (int)Math.Round(Ruler.gatt.transPercent_qcontentForm * 100);  //Questウィンドウのウィンドウ不透明度

            //---Sayログの回収モードを変更できるように
            checkBox_showSystemMessage.Checked = Ruler.gatt.showSystemMessage;  //システムメッセージを表示
            checkBox_showSayIflacking.Checked = Ruler.gatt.showSayIflacking;  //変換されなかった元発言を表示
            checkBox_showSayForced.Checked = Ruler.gatt.showSayForced;  //変換されても表示

            // The PC-name options store 0 for checked and 1 for unchecked, so any nonzero stored
            // value shows the box unchecked.
            checkBox_sayPCreplaceType.Checked = Ruler.gatt.sayPCreplaceType == 0;  //PC名を日本語にする
            // Exactly one radio button ends up checked when the stored type is 0, 1 or 2; any
            // other value leaves all three unchecked.
            radioButton_sayNPCreplaceType0.Checked = Ruler.gatt.sayNPCreplaceType == 0;  //NPC名の表示形式
            radioButton_sayNPCreplaceType1.Checked = Ruler.gatt.sayNPCreplaceType == 1;
            radioButton_sayNPCreplaceType2.Checked = Ruler.gatt.sayNPCreplaceType == 2;
            checkBox_questPCreplaceType.Checked = Ruler.gatt.questPCreplaceType == 0;  //クエスト本文内のPC名を日本語にする

            //デバッグログを保存
            checkBox_enableDebuglog.Checked = Ruler.gatt.enableDebuglog;

            //---バージョン情報タブのバージョン情報ラベルに表示するものを設定する
            //コンパイル時に指定したバージョン情報を表示させるように
            label_version.Text = Application.ProductVersion;
        }

        //URLのリンクが押されたとき
        private void linkLabel_verInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //http://の部分を省略するのは良くないから、Text属性を使ったリンクに変更しよう。
            System.Diagnostics.Process.Start(this.linkLabel_verInfo.Text);
        }

        //フォーム消去前
        private void Form_EQTsettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            //設定を保存していなくても閉じるときは、閉じる
            this.pointer.haveEQTsetting = false;
            // Closing by any route, including the title-bar button without OK, clears
            // haveEQTsetting. Edits stay in Ruler.gatt because the handlers write it live; only
            // the save to file is skipped.
            this.Dispose();
        }

        //設定の保存を行うメソッド
        private void button_OK_Click(object sender, EventArgs e)
        {
            //設定をXMLファイルに保存
            this.pointer.saveGAttribute(Ruler.gattfilename);

            //設定ファイルを開いているか開かないかのフラグを操作する
            this.pointer.haveEQTsetting = false;

            //設定フォームを閉じる
            this.Dispose();
            this.Close();
        }

        //***不透明度の設定パートここから***************************************************************
        //***************************************************************************************

        //Sayウィンドウの不透明度を変更するとき
        private void numericUpDown_transPercent_sayRichText_ValueChanged(object sender, EventArgs e)
        {
            // NumericUpDown.Value is decimal, so converting and dividing by 100.0 turns 85 into
            // 0.85, which is applied to the Say window's Opacity at once.
            Ruler.gatt.transPercent_sayRichText = (double)numericUpDown_transPercent_sayRichText.Value / 100.0;
            Ruler.sayTextBox.Opacity = Ruler.gatt.transPercent_sayRichText;
        }

        //QuestTreeウィンドウの不透明度を変更するとき
        private void numericUpDown_transPercent_questTrack_ValueChanged(object sender, EventArgs e)
        {
            Ruler.gatt.transPercent_questTrack = (double)numericUpDown_transPercent_questTrack.Value / 100.0;
            Ruler.questTrack.Opacity = Ruler.gatt.transPercent_questTrack;
        }

        //Questウィンドウの不透明度を変更するとき
        private void numericUpDown_transPercent_qcontentForm_ValueChanged(object sender, EventArgs e)
        {
            Ruler.gatt.transPercent_qcontentForm = (double)numericUpDown_transPercent_qcontentForm.Value / 100.0;
            Ruler.qcontentForm.Opacity = Ruler.gatt.transPercent_qcontentForm;
        }

        //***不透明度の設定パートここまで***************************************************************
        //***************************************************************************************

        //hidescreenshot with checkBox
        private void checkBox_hidescreenshot_CheckedChanged(object sender, EventArgs e)
        {
            // Each checkbox handler mirrors its box into gatt immediately; nothing reaches the
            // settings file until OK calls saveGAttribute.
            Ruler.gatt.hidescreenshot = checkBox_hidescreenshot.Checked;
        }

        //enableSound with checkBox
        private void checkBox_enableSound_CheckedChanged(object sender, EventArgs e)
        {
            Ruler.gatt.enableSound = checkBox_enableSound.Checked;
        }

        //repeatableOverwrite with checkBox
        private void checkBox_repeatableOverwrite_CheckedChanged(object sender, EventArgs e)
        {
            Ruler.gatt.repeatableOverwrite = checkBox_repeatableOverwrite.Checked;
        }

        //showSystemMessage with checkBox
        private void checkBox_showSystemMessage_CheckedChanged(object sender, EventArgs e)
        {
            Ruler.gatt.showSystemMessage = checkBox_showSystemMessage.Checked;
        }

        //showSayIflacking with checkBox
        private void checkBox_showSayIflacking_CheckedChanged(object sender, EventArgs e)
        {
            Ruler.gatt.showSayIflacking = checkBox_showSayIflacking.Checked;
        }

        //showSayForced with checkBox
        private void checkBox_showSayForced_CheckedChanged(object sender, EventArgs e)
        {
            Ruler.gatt.showSayForced = checkBox_showSayForced.Checked;
        }

        //sayPCreplaceType with checkBox
        private void checkBox_sayPCreplaceType_CheckedChanged(object sender, EventArgs e)
        {
            // Uses the inverted mapping that matches Load: checked means 0, unchecked means 1.
            if (checkBox_sayPCreplaceType.Checked)
            {
                Ruler.gatt.sayPCreplaceType = 0;
            }
            else
            {
                Ruler.gatt.sayPCreplaceType = 1;
            }
        }

        //questPCreplaceType with checkBox
        private void checkBox_questPCreplaceType_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_questPCreplaceType.Checked)
            {
                Ruler.gatt.questPCreplaceType = 0;
            }
            else
            {
                Ruler.gatt.questPCreplaceType = 1;
            }
        }

        //デバッグログを保存する、しないを指定できるチェックボックス
        private void checkBox_enableDebuglog_CheckedChanged(object sender, EventArgs e)
        {
            Ruler.gatt.enableDebuglog = checkBox_enableDebuglog.Checked;
        }


        /// <summary>
        /// Shared by all three radio buttons. A switch raises it once for the button losing its
        /// check and once for the button gaining it. Because each call tests all three buttons,
        /// gatt ends up holding the index of whichever one is checked.
        /// </summary>
        private void radioButton_sayNPCreplaceType_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_sayNPCreplaceType0.Checked)
            {
                Ruler.gatt.sayNPCreplaceType = 0;
            }
            if (radioButton_sayNPCreplaceType1.Checked)
            {
                Ruler.gatt.sayNPCreplaceType = 1;
            }
            if (radioButton_sayNPCreplaceType2.Checked)
            {
                Ruler.gatt.sayNPCreplaceType = 2;
            }
        }


        private void numericUpDown_recallTimerPeriod_ValueChanged(object sender, EventArgs e)
        {
            // The spinner's 1000–20000 range with step 10 fits both UInt32 and int, so neither
            // cast can overflow. The new period is applied to the Ruler's polling timer straight
            // away.
            Ruler.gatt.recallTimerPeriod = (UInt32)numericUpDown_recallTimerPeriod.Value;  //デシリアライズ対応のために一時的にUIntにキャストしている。
            this.pointer.timer_polling.Interval = (int)numericUpDown_recallTimerPeriod.Value;  //タイマーオブジェクトの貯留プロパティであるIntervalはint型。
        }
        
    }
}
