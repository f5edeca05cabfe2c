/*
 * Builds the Windows Forms window that edits the key and boost settings in Gamedata.dat. The
 * constructor loads the file, or uses defaults when there is none. It then makes one read-only
 * TextBoxC per KeyItems row, showing the stored scan code as a DX.KeyCode name, and chains each
 * box to the next. The row index ties each box to a ConfigData field by name through reflection.
 * The save handler turns each name back into its code, copies the boost controls and rewrites the
 * file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ConfigDLL;
using DxLibDLL;

namespace VelleTor
{
    public class ConfigForm : Form //Gamedata.datのキー設定を行うウインドウ
    {
        public const string FileName = "Gamedata.dat";

        //ConfigDataのキー項目と表示名
        static readonly string[,] KeyItems = {
            { "EXIT_KEY", "終了" }, { "DECIDE_KEY", "決定・バルカン" }, { "CANCEL_KEY", "キャンセル・ミサイル" },
            { "SPECIAL_KEY", "特殊武装" }, { "BOOST_KEY", "ブースト" }, { "SLOW_KEY_1", "低速移動" },
            { "KEY_UP", "上" }, { "KEY_DOWN", "下" }, { "KEY_LEFT", "左" }, { "KEY_RIGHT", "右" },
        };

        public ConfigData config;
        public List<TextBoxC> KeyBoxes = new List<TextBoxC>();
        public CheckBox BoostModeBox = new CheckBox();
        public NumericUpDown BoostBiasBox = new NumericUpDown();
        public Button SaveButton = new Button();

        public ConfigForm()
        {
            KeyConverter.Initialize();
            config = File.Exists(FileName) ? ConfigFunctions.Load(FileName) : new ConfigData();

            this.Text = "VelleTor - AL:Deron キー設定";
            // Each key row takes 30 pixels, and another 110 hold the boost controls and the
            // button, so 10 rows give a height of 410.
            this.ClientSize = new Size(360, 30 * KeyItems.GetLength(0) + 110);

            for (int i = 0; i < KeyItems.GetLength(0); i++)
            {
                TextBoxC box = new TextBoxC();
                box.ReadOnly = true;
                box.Bounds = new Rectangle(170, 15 + 30 * i, 170, 24);
                // A code that has no KeyCode name shows as its number, and Enum.Parse on save
                // reads that number back unchanged.
                box.Text = ((DX.KeyCode)(int)KeyField(i).GetValue(config)).ToString();
                // Each box is linked to the one after it, and next_textbox is not set on the last
                // box.
                if (i > 0) KeyBoxes[i - 1].next_textbox = box;
                KeyBoxes.Add(box);
                AddLabel(KeyItems[i, 1], 18 + 30 * i);
                this.Controls.Add(box);
            }

            // First free row below the keys; the boost controls and the button are placed from it.
            int y = 15 + 30 * KeyItems.GetLength(0);
            BoostModeBox.Text = "常時ブースト";
            BoostModeBox.Checked = config.BoostMode;
            BoostModeBox.Bounds = new Rectangle(20, y, 150, 24);
            this.Controls.Add(BoostModeBox);

            AddLabel("ブースト補正", y + 33);
            BoostBiasBox.DecimalPlaces = 1;
            BoostBiasBox.Increment = 0.1m;
            BoostBiasBox.Maximum = 10;
            // NumericUpDown throws if the saved BoostBias lies outside 0 to 10, and Maximum is set
            // before this so that the range applies.
            BoostBiasBox.Value = (decimal)config.BoostBias;
            BoostBiasBox.Bounds = new Rectangle(170, y + 30, 170, 24);
            this.Controls.Add(BoostBiasBox);

            SaveButton.Text = "保存";
            SaveButton.Bounds = new Rectangle(240, y + 65, 100, 28);
            SaveButton.Click += new EventHandler(this.SaveButton_Click);
            this.Controls.Add(SaveButton);
        }

        static FieldInfo KeyField(int i)
        {
            // Column 0 of row i is the ConfigData field name, and GetField returns null for a name
            // that has no public field.
            return typeof(ConfigData).GetField(KeyItems[i, 0]);
        }

        void AddLabel(string text, int y)
        {
            Label label = new Label();
            label.Text = text;
            label.Bounds = new Rectangle(20, y, 150, 20);
            this.Controls.Add(label);
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < KeyBoxes.Count; i++)
            {
                // Box i is written to the field of row i, so KeyBoxes must stay in KeyItems order.
                // Text that is neither a KeyCode name nor a number makes Enum.Parse throw, and
                // then the file is not written.
                KeyField(i).SetValue(config, (int)(DX.KeyCode)Enum.Parse(typeof(DX.KeyCode), KeyBoxes[i].Text));
            }
            config.BoostMode = BoostModeBox.Checked;
            config.BoostBias = (float)BoostBiasBox.Value;
            ConfigFunctions.Save(FileName, config);
        }
    }
}
