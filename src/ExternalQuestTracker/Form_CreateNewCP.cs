/*
 * A dialog that collects a new character's English name, Japanese name, race, gender and class,
 * and turns them into a stored character profile. The race radio buttons' handlers enable,
 * disable, relabel or hide the nine class buttons, so only the classes allowed for that race can
 * be picked. Pressing the create button validates the input, asks before overwriting, and passes a
 * '#'-joined record to LogIO.accessCPDB.makenewCP. It then writes an empty recent-activity XML
 * file for the character. Every way out of the form clears havemakenewCPwin on the owning form
 * held in pointer, and a successful creation also reloads that form's character list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;

namespace ExternalQuestTracker
{
    public class Form_CreateNewCP : Form
    {
        /// <summary>
        /// Owning form. The cancel, closing and create handlers all dereference it without a null
        /// check, so it must be assigned before the form is shown.
        /// </summary>
        public Form_CharSelect pointer;

        /// <summary>
        /// Only builds the controls; pointer is left for the caller to set.
        /// </summary>
        public Form_CreateNewCP()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clears the owner's open-window flag, then disposes and closes this form without creating
        /// anything.
        /// </summary>
        private void button_cancel_Click(object sender, EventArgs e)
        {
            this.pointer.havemakenewCPwin = false;
            Dispose();
            this.Close();
        }

        /// <summary>
        /// Clears the same flag for every close that passes through FormClosing, not only the
        /// buttons' paths.
        /// </summary>
        private void Form_CreateNewCP_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.pointer.havemakenewCPwin = false;
        }

        /// <summary>
        /// Reads the two names and the checked radio buttons into English/Japanese string pairs,
        /// stopping at the first missing choice. A monster class replaces the race and gender with
        /// fixed values. After an overwrite prompt it hands the record to makenewCP. For example,
        /// English "Abc1" with Human, Male, Burglar gives the file "Abc1.xml" and the record
        /// "Abc1#&lt;Japanese name&gt;#Burglar#バーグラー#Human#人間#Male#男". The fields are stored in the
        /// order name, class, race, gender.
        /// </summary>
        private void button_goahead_Click(object sender, EventArgs e)
        {
            // Filled in only after validation and confirmation succeed.
            string tempProfileFileName = string.Empty;

            string charName_English = string.Empty;
            string charName_Japanese = string.Empty;
            string race_English = string.Empty;
            string race_Japanese = string.Empty;
            string gender_English = string.Empty;
            string gender_Japanese = string.Empty;
            string class_English = string.Empty;
            string class_Japanese = string.Empty;
            
            //プロファイル名です,キャラクター名（英語）,キャラクター名（日本語）,職業名（英語）,職業名（日本語）, 種族名（英語）,種族名（日本語）,性別（英語）,性別（日本語）
            
            charName_English = this.textBox_CharName.Text;
            // TextBox.Text yields an empty string rather than null when the box is blank, so the
            // comparisons below are with string.Empty.
            charName_Japanese = this.textBox_JCharName.Text;
            bool isInputComplete = false;

            // Runs exactly once; it exists so each check can break out. Every break skips
            // isInputComplete = true and ends at the missing-input message.
            for (int i = 0; i < 1; i++)
            {
                // Anchored with +, so the English name needs at least one ASCII letter or digit
                // and nothing else. "Abc1" passes; "Ab c" and an empty box both fail here.
                System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"^[a-zA-Z0-9]+$");
                if (!reg.IsMatch(charName_English))
                {
                    MessageBox.Show("英語名が誤っています", "半角英数だけ入れてね", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Returns directly, so the generic missing-input message is not shown as well.
                    return;
                }
                // '#' separates the stored fields, so the Japanese name may not hold it.
                if (charName_Japanese.Contains("#"))
                {
                    MessageBox.Show("日本語名が誤っています", "#は入れないでね", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // An empty English name has already been rejected by the regex, so in practice
                // only an empty Japanese name reaches this break.
                if (charName_English == string.Empty || charName_Japanese == string.Empty)
                { break; }

                // Independent ifs over buttons in one group box; being radio buttons, at most one
                // is checked, so at most one pair is assigned.
                if (this.radioButton_race_dwarf.Checked)
                {
                    race_English = "Dwarf";
                    race_Japanese = "ドワーフ";
                }
                if (this.radioButton_race_elf.Checked)
                {
                    race_English = "Elf";
                    race_Japanese = "エルフ";
                }
                if (this.radioButton_race_hobbit.Checked)
                {
                    race_English = "Hobbit";
                    race_Japanese = "ホビット";
                }
                if (this.radioButton_race_human.Checked)
                {
                    race_English = "Human";
                    race_Japanese = "人間";
                }
                if (this.radioButton_race_monster.Checked)
                {
                    race_English = "Monster";
                    race_Japanese = "モンスター";

                    // The monster handler disables and unchecks both gender buttons. Presetting
                    // Male here keeps the gender check below from breaking; the class branch then
                    // overwrites it.
                    gender_English = "Male";
                    gender_Japanese = "男";
                }
                // No race chosen.
                if (race_English == string.Empty)
                { break; }

                if (this.radioButton_gender_female.Checked)
                {
                    gender_English = "Female";
                    gender_Japanese = "女";
                }
                if (this.radioButton_gender_male.Checked)
                {
                    gender_English = "Male";
                    gender_Japanese = "男";
                }
                // For non-monster races this is reached only when neither gender button is
                // checked.
                if (gender_English == string.Empty)
                { break; }

                // Monster classes store a concrete creature race and a fixed gender, so "Monster"
                // itself is never saved. For example, class1 gives Weaver, Spider, Female. Buttons
                // class6 to class8 are hidden and unchecked for monsters, so only class0 to class5
                // are tested.
                if (race_English == "Monster")
                {
                    if (this.radioButton_class0.Checked)
                    {
                        class_English = "Reaver";
                        class_Japanese = "略奪者";
                        race_English = "Orc";
                        race_Japanese = "オーク";
                        gender_English = "Male";
                        gender_Japanese = "男";
                    }
                    if (this.radioButton_class1.Checked)
                    {
                        class_English = "Weaver";
                        class_Japanese = "織り手";
                        race_English = "Spider";
                        race_Japanese = "大蜘蛛";
                        gender_English = "Female";
                        gender_Japanese = "女";
                    }
                    if (this.radioButton_class2.Checked)
                    {
                        class_English = "Blackarrow";
                        class_Japanese = "ブラックアロー";
                        race_English = "Uruk";
                        race_Japanese = "ウルク";
                        gender_English = "Male";
                        gender_Japanese = "男";
                    }
                    if (this.radioButton_class3.Checked)
                    {
                        class_English = "Warleader";
                        class_Japanese = "ウォーリーダー";
                        race_English = "Uruk";
                        race_Japanese = "ウルク";
                        gender_English = "Male";
                        gender_Japanese = "男";
                    }
                    if (this.radioButton_class4.Checked)
                    {
                        class_English = "Stalker";
                        class_Japanese = "追跡者";
                        race_English = "Warg";
                        race_Japanese = "ワーグ";
                        gender_English = "Male";
                        gender_Japanese = "男";
                    }
                    if (this.radioButton_class5.Checked)
                    {
                        class_English = "Defiler";
                        class_Japanese = "冒涜者";
                        race_English = "Orc";
                        race_Japanese = "オーク";
                        gender_English = "Male";
                        gender_Japanese = "男";
                    }
                }
                else
                {
                    // Index-to-class mapping for the other races. Which indices are usable is
                    // controlled by the race handlers, which uncheck every button they disable, so
                    // a disabled class is not left selected here.
                    if (this.radioButton_class0.Checked)
                    {
                        class_English = "Burglar";
                        class_Japanese = "バーグラー";
                    }
                    if (this.radioButton_class1.Checked)
                    {
                        class_English = "Captain";
                        class_Japanese = "キャプテン";
                    }
                    if (this.radioButton_class2.Checked)
                    {
                        class_English = "Champion";
                        class_Japanese = "チャンピオン";
                    }
                    if (this.radioButton_class3.Checked)
                    {
                        class_English = "Guardian";
                        class_Japanese = "ガーディアン";
                    }
                    if (this.radioButton_class4.Checked)
                    {
                        class_English = "Hunter";
                        class_Japanese = "ハンター";
                    }
                    if (this.radioButton_class5.Checked)
                    {
                        class_English = "Lore-master";
                        class_Japanese = "ロア・マスター";
                    }
                    if (this.radioButton_class6.Checked)
                    {
                        class_English = "Minstrel";
                        class_Japanese = "ミンストレル";
                    }
                    if (this.radioButton_class7.Checked)
                    {
                        class_English = "Rune-keeper";
                        class_Japanese = "ルーン・キーパー";
                    }
                    if (this.radioButton_class8.Checked)
                    {
                        class_English = "Warden";
                        class_Japanese = "ワーデン";
                    }
                }
                // No class chosen.
                if (class_English == string.Empty)
                { break; }
                isInputComplete = true;
            }
            // Reached whenever a break skipped isInputComplete = true: a missing Japanese name,
            // race, gender or class.
            if (isInputComplete == false)
            {
                MessageBox.Show("入力が不足しています", "全部うめてね", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The profile file is keyed only by the English name, so an existing profile of the
            // same name is replaced; Cancel returns and leaves the dialog open for edits.
            DialogResult result = MessageBox.Show("同じキャラクター名のプロファイルがあると上書きされます。大丈夫ですか？", "上書き注意", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            //何が選択されたか調べる
            if (result == DialogResult.Cancel)
            {//Cancelが選択された時は、何もしない
                return;
            }


            // The regex check limits the English name to ASCII letters and digits, so the file
            // name holds no path separators or spaces.
            tempProfileFileName = charName_English + ".xml";

            // On a false result the method returns with the dialog still open and no activity file
            // written.
            if (!LogIO.accessCPDB.makenewCP(tempProfileFileName, charName_English+"#"+charName_Japanese+"#"+class_English+"#"+class_Japanese+"#"+race_English+"#"+race_Japanese+"#"+gender_English+"#"+gender_Japanese)) return;
            Ruler.sayTextBox.inputSystemMessageFromOutside("キャラクタープロファイル 作成: " + charName_English + ".xml");
            // A default-constructed RecentActivity is serialized to CPDB\<name>_ract.xml under the
            // startup path. FileMode.Create replaces any existing file of that name.
            Ruler.RecentActivity tempRAct = new Ruler.RecentActivity();
            string tempFileName = System.Windows.Forms.Application.StartupPath + "\\CPDB\\" + charName_English + "_ract.xml";
            XmlSerializer tempSerializer = new XmlSerializer(typeof(Ruler.RecentActivity));
            FileStream tempFileStream = new FileStream(tempFileName, FileMode.Create);
            tempSerializer.Serialize(tempFileStream, tempRAct);
            tempFileStream.Close();

            // The flag is cleared and the list reloaded before the dialog goes away, so the owner
            // shows the new profile.
            this.pointer.havemakenewCPwin = false;
            this.pointer.reloadCharlist();

            Dispose();
            this.Close();
        }

        /// <summary>
        /// Runs both when the monster button becomes checked and when it becomes unchecked.
        /// Checking it disables and clears gender, relabels class0 to class5 as creatures, and
        /// unchecks and hides class6 to class8. It also re-enables class0 to class5, which an
        /// earlier race may have disabled. Unchecking restores the designer's MidnightBlue
        /// background, the gender group and the ordinary class labels. It leaves Enabled alone; the
        /// newly checked race's handler sets that.
        /// </summary>
        private void radioButton_race_monster_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_race_monster.Checked == true)
            {
                this.groupBox_gender.Enabled = false;
                this.radioButton_gender_female.Checked = false;
                this.radioButton_gender_male.Checked = false;
                this.BackColor = Color.FromArgb(102, 20, 20);

                this.radioButton_class0.Text = "オークの略奪者";
                this.radioButton_class1.Text = "大蜘蛛";
                this.radioButton_class2.Text = "ウルク・ブラックアロー";
                this.radioButton_class3.Text = "ウルク・ウォーリーダー";
                this.radioButton_class4.Text = "ワーグ・ストーカー";
                this.radioButton_class5.Text = "オークの冒涜者";

                // Unchecked before hiding, so a hidden button cannot still count as the chosen
                // class in the create handler.
                this.radioButton_class6.Checked = false;
                this.radioButton_class7.Checked = false;
                this.radioButton_class8.Checked = false;


                this.radioButton_class6.Visible = false;
                this.radioButton_class7.Visible = false;
                this.radioButton_class8.Visible = false;

                this.radioButton_class0.Enabled = true;
                this.radioButton_class1.Enabled = true;
                this.radioButton_class2.Enabled = true;
                this.radioButton_class3.Enabled = true;
                this.radioButton_class4.Enabled = true;
                this.radioButton_class5.Enabled = true;
            }
            if (this.radioButton_race_monster.Checked == false)
            {
                this.BackColor = Color.FromArgb(25, 25, 112);
                this.groupBox_gender.Enabled = true;

                this.radioButton_class0.Text = "バーグラー";
                this.radioButton_class1.Text = "キャプテン";
                this.radioButton_class2.Text = "チャンピオン";
                this.radioButton_class3.Text = "ガーディアン";
                this.radioButton_class4.Text = "ハンター";
                this.radioButton_class5.Text = "ロア・マスター";

                this.radioButton_class6.Visible = true;
                this.radioButton_class7.Visible = true;
                this.radioButton_class8.Visible = true;
            }
        }

        /// <summary>
        /// Acts only on becoming checked. Every class except class7 is allowed, and class7 is
        /// unchecked before it is disabled.
        /// </summary>
        private void radioButton_race_human_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_race_human.Checked == true)
            {
                this.radioButton_class7.Checked = false;


                this.radioButton_class0.Enabled = true;
                this.radioButton_class1.Enabled = true;
                this.radioButton_class2.Enabled = true;
                this.radioButton_class3.Enabled = true;
                this.radioButton_class4.Enabled = true;
                this.radioButton_class5.Enabled = true;
                this.radioButton_class6.Enabled = true;
                this.radioButton_class7.Enabled = false;
                this.radioButton_class8.Enabled = true;
            }
        }

        /// <summary>
        /// Hobbit allows class0, class3, class4, class6 and class8; the four others are unchecked,
        /// then disabled.
        /// </summary>
        private void radioButton_race_hobbit_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_race_hobbit.Checked == true)
            {

                this.radioButton_class1.Checked = false;
                this.radioButton_class2.Checked = false;
                this.radioButton_class5.Checked = false;
                this.radioButton_class7.Checked = false;

                this.radioButton_class0.Enabled = true;
                this.radioButton_class1.Enabled = false;
                this.radioButton_class2.Enabled = false;
                this.radioButton_class3.Enabled = true;
                this.radioButton_class4.Enabled = true;
                this.radioButton_class5.Enabled = false;
                this.radioButton_class6.Enabled = true;
                this.radioButton_class7.Enabled = false;
                this.radioButton_class8.Enabled = true;
            }
        }

        /// <summary>
        /// Dwarf allows class2, class3, class4, class6 and class7; class0, class1, class5 and
        /// class8 are unchecked, then disabled.
        /// </summary>
        private void radioButton_race_dwarf_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_race_dwarf.Checked == true)
            {
                this.radioButton_class0.Checked = false;
                this.radioButton_class1.Checked = false;
                this.radioButton_class5.Checked = false;
                this.radioButton_class8.Checked = false;


                this.radioButton_class0.Enabled = false;
                this.radioButton_class1.Enabled = false;
                this.radioButton_class2.Enabled = true;
                this.radioButton_class3.Enabled = true;
                this.radioButton_class4.Enabled = true;
                this.radioButton_class5.Enabled = false;
                this.radioButton_class6.Enabled = true;
                this.radioButton_class7.Enabled = true;
                this.radioButton_class8.Enabled = false;
            }
        }

        /// <summary>
        /// Elf allows class2 to class8; class0 and class1 are unchecked, then disabled.
        /// </summary>
        private void radioButton_race_elf_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_race_elf.Checked == true)
            {

                this.radioButton_class0.Checked = false;
                this.radioButton_class1.Checked = false;


                this.radioButton_class0.Enabled = false;
                this.radioButton_class1.Enabled = false;
                this.radioButton_class2.Enabled = true;
                this.radioButton_class3.Enabled = true;
                this.radioButton_class4.Enabled = true;
                this.radioButton_class5.Enabled = true;
                this.radioButton_class6.Enabled = true;
                this.radioButton_class7.Enabled = true;
                this.radioButton_class8.Enabled = true;
            }
        }

        #region AutoCreate
        /// <summary>
        /// Holds the two tooltips created with it in InitializeComponent; disposed in
        /// Dispose(bool).
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TextBox textBox_CharName;
        private System.Windows.Forms.Label label_CharName;
        private System.Windows.Forms.Label label_JCharName;
        private System.Windows.Forms.TextBox textBox_JCharName;
        private System.Windows.Forms.RadioButton radioButton_race_human;
        private System.Windows.Forms.RadioButton radioButton_race_dwarf;
        private System.Windows.Forms.RadioButton radioButton_race_hobbit;
        private System.Windows.Forms.RadioButton radioButton_race_elf;
        private System.Windows.Forms.GroupBox groupBox_race;
        private System.Windows.Forms.GroupBox groupBox_gender;
        private System.Windows.Forms.RadioButton radioButton_gender_female;
        private System.Windows.Forms.RadioButton radioButton_gender_male;
        private System.Windows.Forms.GroupBox groupBox_class;
        private System.Windows.Forms.RadioButton radioButton_class8;
        private System.Windows.Forms.RadioButton radioButton_class7;
        private System.Windows.Forms.RadioButton radioButton_class6;
        private System.Windows.Forms.RadioButton radioButton_class5;
        private System.Windows.Forms.RadioButton radioButton_class4;
        private System.Windows.Forms.RadioButton radioButton_class3;
        private System.Windows.Forms.RadioButton radioButton_class2;
        private System.Windows.Forms.RadioButton radioButton_class1;
        private System.Windows.Forms.RadioButton radioButton_class0;
        private System.Windows.Forms.Button button_goahead;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.RadioButton radioButton_race_monster;
        private System.Windows.Forms.ToolTip toolTip_CharName;
        private System.Windows.Forms.ToolTip toolTip_JCharName;

        /// <summary>
        /// Disposes the component container only on an explicit dispose, then lets the base Form
        /// release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Creates, places and wires the controls. Both name boxes are limited to 32 characters,
        /// and the English box has its IME off. The form has no control box, stays on top, is left
        /// out of the taskbar, and uses a manual start position, so the cancel and create buttons
        /// are its own ways to close.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textBox_CharName = new System.Windows.Forms.TextBox();
            this.label_CharName = new System.Windows.Forms.Label();
            this.label_JCharName = new System.Windows.Forms.Label();
            this.textBox_JCharName = new System.Windows.Forms.TextBox();
            this.radioButton_race_human = new System.Windows.Forms.RadioButton();
            this.radioButton_race_dwarf = new System.Windows.Forms.RadioButton();
            this.radioButton_race_hobbit = new System.Windows.Forms.RadioButton();
            this.radioButton_race_elf = new System.Windows.Forms.RadioButton();
            this.groupBox_race = new System.Windows.Forms.GroupBox();
            this.radioButton_race_monster = new System.Windows.Forms.RadioButton();
            this.groupBox_gender = new System.Windows.Forms.GroupBox();
            this.radioButton_gender_female = new System.Windows.Forms.RadioButton();
            this.radioButton_gender_male = new System.Windows.Forms.RadioButton();
            this.groupBox_class = new System.Windows.Forms.GroupBox();
            this.radioButton_class8 = new System.Windows.Forms.RadioButton();
            this.radioButton_class7 = new System.Windows.Forms.RadioButton();
            this.radioButton_class6 = new System.Windows.Forms.RadioButton();
            this.radioButton_class5 = new System.Windows.Forms.RadioButton();
            this.radioButton_class4 = new System.Windows.Forms.RadioButton();
            this.radioButton_class3 = new System.Windows.Forms.RadioButton();
            this.radioButton_class2 = new System.Windows.Forms.RadioButton();
            this.radioButton_class1 = new System.Windows.Forms.RadioButton();
            this.radioButton_class0 = new System.Windows.Forms.RadioButton();
            this.button_goahead = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.toolTip_CharName = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip_JCharName = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox_race.SuspendLayout();
            this.groupBox_gender.SuspendLayout();
            this.groupBox_class.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox_CharName
            // 
            this.textBox_CharName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_CharName.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_CharName.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBox_CharName.Location = new System.Drawing.Point(12, 24);
            this.textBox_CharName.MaxLength = 32;
            this.textBox_CharName.Name = "textBox_CharName";
            this.textBox_CharName.Size = new System.Drawing.Size(158, 20);
            this.textBox_CharName.TabIndex = 0;
            this.toolTip_CharName.SetToolTip(this.textBox_CharName, "英語キャラクター名を入力して下さい\r\n半角英数のみ受け付けます");
            // 
            // label_CharName
            // 
            this.label_CharName.AutoSize = true;
            this.label_CharName.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_CharName.Location = new System.Drawing.Point(17, 9);
            this.label_CharName.Name = "label_CharName";
            this.label_CharName.Size = new System.Drawing.Size(112, 12);
            this.label_CharName.TabIndex = 1;
            this.label_CharName.Text = "キャラクター名(英語)";
            // 
            // label_JCharName
            // 
            this.label_JCharName.AutoSize = true;
            this.label_JCharName.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_JCharName.Location = new System.Drawing.Point(17, 54);
            this.label_JCharName.Name = "label_JCharName";
            this.label_JCharName.Size = new System.Drawing.Size(125, 12);
            this.label_JCharName.TabIndex = 2;
            this.label_JCharName.Text = "キャラクター名(日本語)";
            // 
            // textBox_JCharName
            // 
            this.textBox_JCharName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_JCharName.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox_JCharName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBox_JCharName.Location = new System.Drawing.Point(12, 69);
            this.textBox_JCharName.MaxLength = 32;
            this.textBox_JCharName.Name = "textBox_JCharName";
            this.textBox_JCharName.Size = new System.Drawing.Size(158, 20);
            this.textBox_JCharName.TabIndex = 3;
            this.toolTip_JCharName.SetToolTip(this.textBox_JCharName, "日本語キャラクター名を入れてください");
            // 
            // radioButton_race_human
            // 
            this.radioButton_race_human.AutoSize = true;
            this.radioButton_race_human.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButton_race_human.Location = new System.Drawing.Point(6, 16);
            this.radioButton_race_human.Name = "radioButton_race_human";
            this.radioButton_race_human.Size = new System.Drawing.Size(47, 16);
            this.radioButton_race_human.TabIndex = 5;
            this.radioButton_race_human.TabStop = true;
            this.radioButton_race_human.Text = "人間";
            this.radioButton_race_human.UseVisualStyleBackColor = true;
            this.radioButton_race_human.CheckedChanged += new System.EventHandler(this.radioButton_race_human_CheckedChanged);
            // 
            // radioButton_race_dwarf
            // 
            this.radioButton_race_dwarf.AutoSize = true;
            this.radioButton_race_dwarf.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButton_race_dwarf.Location = new System.Drawing.Point(82, 16);
            this.radioButton_race_dwarf.Name = "radioButton_race_dwarf";
            this.radioButton_race_dwarf.Size = new System.Drawing.Size(59, 16);
            this.radioButton_race_dwarf.TabIndex = 6;
            this.radioButton_race_dwarf.TabStop = true;
            this.radioButton_race_dwarf.Text = "ドワーフ";
            this.radioButton_race_dwarf.UseVisualStyleBackColor = true;
            this.radioButton_race_dwarf.CheckedChanged += new System.EventHandler(this.radioButton_race_dwarf_CheckedChanged);
            // 
            // radioButton_race_hobbit
            // 
            this.radioButton_race_hobbit.AutoSize = true;
            this.radioButton_race_hobbit.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButton_race_hobbit.Location = new System.Drawing.Point(6, 34);
            this.radioButton_race_hobbit.Name = "radioButton_race_hobbit";
            this.radioButton_race_hobbit.Size = new System.Drawing.Size(56, 16);
            this.radioButton_race_hobbit.TabIndex = 7;
            this.radioButton_race_hobbit.TabStop = true;
            this.radioButton_race_hobbit.Text = "ホビット";
            this.radioButton_race_hobbit.UseVisualStyleBackColor = true;
            this.radioButton_race_hobbit.CheckedChanged += new System.EventHandler(this.radioButton_race_hobbit_CheckedChanged);
            // 
            // radioButton_race_elf
            // 
            this.radioButton_race_elf.AutoSize = true;
            this.radioButton_race_elf.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButton_race_elf.Location = new System.Drawing.Point(82, 34);
            this.radioButton_race_elf.Name = "radioButton_race_elf";
            this.radioButton_race_elf.Size = new System.Drawing.Size(50, 16);
            this.radioButton_race_elf.TabIndex = 8;
            this.radioButton_race_elf.TabStop = true;
            this.radioButton_race_elf.Text = "エルフ";
            this.radioButton_race_elf.UseVisualStyleBackColor = true;
            this.radioButton_race_elf.CheckedChanged += new System.EventHandler(this.radioButton_race_elf_CheckedChanged);
            // 
            // groupBox_race
            // 
            this.groupBox_race.Controls.Add(this.radioButton_race_monster);
            this.groupBox_race.Controls.Add(this.radioButton_race_human);
            this.groupBox_race.Controls.Add(this.radioButton_race_elf);
            this.groupBox_race.Controls.Add(this.radioButton_race_dwarf);
            this.groupBox_race.Controls.Add(this.radioButton_race_hobbit);
            this.groupBox_race.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox_race.Location = new System.Drawing.Point(12, 95);
            this.groupBox_race.Name = "groupBox_race";
            this.groupBox_race.Size = new System.Drawing.Size(158, 74);
            this.groupBox_race.TabIndex = 9;
            this.groupBox_race.TabStop = false;
            this.groupBox_race.Text = "種族";
            // 
            // radioButton_race_monster
            // 
            this.radioButton_race_monster.AutoSize = true;
            this.radioButton_race_monster.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButton_race_monster.Location = new System.Drawing.Point(82, 52);
            this.radioButton_race_monster.Name = "radioButton_race_monster";
            this.radioButton_race_monster.Size = new System.Drawing.Size(68, 16);
            this.radioButton_race_monster.TabIndex = 9;
            this.radioButton_race_monster.TabStop = true;
            this.radioButton_race_monster.Text = "モンスター";
            this.radioButton_race_monster.UseVisualStyleBackColor = true;
            this.radioButton_race_monster.CheckedChanged += new System.EventHandler(this.radioButton_race_monster_CheckedChanged);
            // 
            // groupBox_gender
            // 
            this.groupBox_gender.Controls.Add(this.radioButton_gender_female);
            this.groupBox_gender.Controls.Add(this.radioButton_gender_male);
            this.groupBox_gender.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox_gender.Location = new System.Drawing.Point(12, 172);
            this.groupBox_gender.Name = "groupBox_gender";
            this.groupBox_gender.Size = new System.Drawing.Size(158, 37);
            this.groupBox_gender.TabIndex = 10;
            this.groupBox_gender.TabStop = false;
            this.groupBox_gender.Text = "性別";
            // 
            // radioButton_gender_female
            // 
            this.radioButton_gender_female.AutoSize = true;
            this.radioButton_gender_female.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButton_gender_female.Location = new System.Drawing.Point(82, 15);
            this.radioButton_gender_female.Name = "radioButton_gender_female";
            this.radioButton_gender_female.Size = new System.Drawing.Size(47, 16);
            this.radioButton_gender_female.TabIndex = 1;
            this.radioButton_gender_female.TabStop = true;
            this.radioButton_gender_female.Text = "女性";
            this.radioButton_gender_female.UseVisualStyleBackColor = true;
            // 
            // radioButton_gender_male
            // 
            this.radioButton_gender_male.AutoSize = true;
            this.radioButton_gender_male.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButton_gender_male.Location = new System.Drawing.Point(7, 15);
            this.radioButton_gender_male.Name = "radioButton_gender_male";
            this.radioButton_gender_male.Size = new System.Drawing.Size(47, 16);
            this.radioButton_gender_male.TabIndex = 0;
            this.radioButton_gender_male.TabStop = true;
            this.radioButton_gender_male.Text = "男性";
            this.radioButton_gender_male.UseVisualStyleBackColor = true;
            // 
            // groupBox_class
            // 
            this.groupBox_class.Controls.Add(this.radioButton_class8);
            this.groupBox_class.Controls.Add(this.radioButton_class7);
            this.groupBox_class.Controls.Add(this.radioButton_class6);
            this.groupBox_class.Controls.Add(this.radioButton_class5);
            this.groupBox_class.Controls.Add(this.radioButton_class4);
            this.groupBox_class.Controls.Add(this.radioButton_class3);
            this.groupBox_class.Controls.Add(this.radioButton_class2);
            this.groupBox_class.Controls.Add(this.radioButton_class1);
            this.groupBox_class.Controls.Add(this.radioButton_class0);
            this.groupBox_class.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox_class.Location = new System.Drawing.Point(12, 216);
            this.groupBox_class.Name = "groupBox_class";
            this.groupBox_class.Size = new System.Drawing.Size(158, 185);
            this.groupBox_class.TabIndex = 11;
            this.groupBox_class.TabStop = false;
            this.groupBox_class.Text = "クラス";
            // 
            // radioButton_class8
            // 
            this.radioButton_class8.AutoSize = true;
            this.radioButton_class8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButton_class8.Location = new System.Drawing.Point(7, 160);
            this.radioButton_class8.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.radioButton_class8.Name = "radioButton_class8";
            this.radioButton_class8.Size = new System.Drawing.Size(61, 16);
            this.radioButton_class8.TabIndex = 8;
            this.radioButton_class8.TabStop = true;
            this.radioButton_class8.Text = "ワーデン";
            this.radioButton_class8.UseVisualStyleBackColor = true;
            // 
            // radioButton_class7
            // 
            this.radioButton_class7.AutoSize = true;
            this.radioButton_class7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButton_class7.Location = new System.Drawing.Point(7, 142);
            this.radioButton_class7.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.radioButton_class7.Name = "radioButton_class7";
            this.radioButton_class7.Size = new System.Drawing.Size(98, 16);
            this.radioButton_class7.TabIndex = 7;
            this.radioButton_class7.TabStop = true;
            this.radioButton_class7.Text = "ルーン・キーパー";
            this.radioButton_class7.UseVisualStyleBackColor = true;
            // 
            // radioButton_class6
            // 
            this.radioButton_class6.AutoSize = true;
            this.radioButton_class6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButton_class6.Location = new System.Drawing.Point(7, 124);
            this.radioButton_class6.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.radioButton_class6.Name = "radioButton_class6";
            this.radioButton_class6.Size = new System.Drawing.Size(75, 16);
            this.radioButton_class6.TabIndex = 6;
            this.radioButton_class6.TabStop = true;
            this.radioButton_class6.Text = "ミンストレル";
            this.radioButton_class6.UseVisualStyleBackColor = true;
            // 
            // radioButton_class5
            // 
            this.radioButton_class5.AutoSize = true;
            this.radioButton_class5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButton_class5.Location = new System.Drawing.Point(7, 106);
            this.radioButton_class5.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.radioButton_class5.Name = "radioButton_class5";
            this.radioButton_class5.Size = new System.Drawing.Size(83, 16);
            this.radioButton_class5.TabIndex = 5;
            this.radioButton_class5.TabStop = true;
            this.radioButton_class5.Text = "ロア・マスター";
            this.radioButton_class5.UseVisualStyleBackColor = true;
            // 
            // radioButton_class4
            // 
            this.radioButton_class4.AutoSize = true;
            this.radioButton_class4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButton_class4.Location = new System.Drawing.Point(7, 88);
            this.radioButton_class4.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.radioButton_class4.Name = "radioButton_class4";
            this.radioButton_class4.Size = new System.Drawing.Size(60, 16);
            this.radioButton_class4.TabIndex = 4;
            this.radioButton_class4.TabStop = true;
            this.radioButton_class4.Text = "ハンター";
            this.radioButton_class4.UseVisualStyleBackColor = true;
            // 
            // radioButton_class3
            // 
            this.radioButton_class3.AutoSize = true;
            this.radioButton_class3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButton_class3.Location = new System.Drawing.Point(7, 70);
            this.radioButton_class3.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.radioButton_class3.Name = "radioButton_class3";
            this.radioButton_class3.Size = new System.Drawing.Size(78, 16);
            this.radioButton_class3.TabIndex = 3;
            this.radioButton_class3.TabStop = true;
            this.radioButton_class3.Text = "ガーディアン";
            this.radioButton_class3.UseVisualStyleBackColor = true;
            // 
            // radioButton_class2
            // 
            this.radioButton_class2.AutoSize = true;
            this.radioButton_class2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButton_class2.Location = new System.Drawing.Point(7, 52);
            this.radioButton_class2.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.radioButton_class2.Name = "radioButton_class2";
            this.radioButton_class2.Size = new System.Drawing.Size(76, 16);
            this.radioButton_class2.TabIndex = 2;
            this.radioButton_class2.TabStop = true;
            this.radioButton_class2.Text = "チャンピオン";
            this.radioButton_class2.UseVisualStyleBackColor = true;
            // 
            // radioButton_class1
            // 
            this.radioButton_class1.AutoSize = true;
            this.radioButton_class1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButton_class1.Location = new System.Drawing.Point(7, 34);
            this.radioButton_class1.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.radioButton_class1.Name = "radioButton_class1";
            this.radioButton_class1.Size = new System.Drawing.Size(68, 16);
            this.radioButton_class1.TabIndex = 1;
            this.radioButton_class1.TabStop = true;
            this.radioButton_class1.Text = "キャプテン";
            this.radioButton_class1.UseVisualStyleBackColor = true;
            // 
            // radioButton_class0
            // 
            this.radioButton_class0.AutoSize = true;
            this.radioButton_class0.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButton_class0.Location = new System.Drawing.Point(7, 16);
            this.radioButton_class0.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.radioButton_class0.Name = "radioButton_class0";
            this.radioButton_class0.Size = new System.Drawing.Size(70, 16);
            this.radioButton_class0.TabIndex = 0;
            this.radioButton_class0.TabStop = true;
            this.radioButton_class0.Text = "バーグラー";
            this.radioButton_class0.UseVisualStyleBackColor = true;
            // 
            // button_goahead
            // 
            this.button_goahead.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_goahead.Location = new System.Drawing.Point(12, 407);
            this.button_goahead.Name = "button_goahead";
            this.button_goahead.Size = new System.Drawing.Size(75, 27);
            this.button_goahead.TabIndex = 12;
            this.button_goahead.Text = "作成";
            this.button_goahead.UseVisualStyleBackColor = true;
            this.button_goahead.Click += new System.EventHandler(this.button_goahead_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_cancel.Location = new System.Drawing.Point(96, 407);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(75, 27);
            this.button_cancel.TabIndex = 13;
            this.button_cancel.Text = "キャンセル";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // toolTip_CharName
            // 
            this.toolTip_CharName.BackColor = System.Drawing.Color.LemonChiffon;
            this.toolTip_CharName.ForeColor = System.Drawing.Color.Black;
            this.toolTip_CharName.ToolTipTitle = "キャラクター名(英語)";
            // 
            // toolTip_JCharName
            // 
            this.toolTip_JCharName.BackColor = System.Drawing.Color.LemonChiffon;
            this.toolTip_JCharName.ForeColor = System.Drawing.Color.Black;
            this.toolTip_JCharName.ToolTipTitle = "キャラクター名(日本語)";
            // 
            // Form_CreateNewCP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.MidnightBlue;
            this.ClientSize = new System.Drawing.Size(183, 462);
            this.ControlBox = false;
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_goahead);
            this.Controls.Add(this.groupBox_class);
            this.Controls.Add(this.groupBox_gender);
            this.Controls.Add(this.groupBox_race);
            this.Controls.Add(this.textBox_JCharName);
            this.Controls.Add(this.label_JCharName);
            this.Controls.Add(this.label_CharName);
            this.Controls.Add(this.textBox_CharName);
            this.ForeColor = System.Drawing.Color.Khaki;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_CreateNewCP";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "新規キャラクタープロファイル作成";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_CreateNewCP_FormClosing);
            this.groupBox_race.ResumeLayout(false);
            this.groupBox_race.PerformLayout();
            this.groupBox_gender.ResumeLayout(false);
            this.groupBox_gender.PerformLayout();
            this.groupBox_class.ResumeLayout(false);
            this.groupBox_class.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        
    }
}
