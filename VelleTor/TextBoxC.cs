/*
 * Turns a text box into a single-key capture field. On each key press it checks the key with
 * KeyConverter and, if accepted, replaces the whole text with the converted key's name. It then
 * moves focus to next_textbox when one is set. The static Selected field records which instance
 * has focus: Enter sets it and Leave clears it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ConfigDLL;


namespace VelleTor
{
    public class TextBoxC : TextBox
    {
        /// <summary>
        /// Shared by all instances; null when no box has focus.
        /// </summary>
        public static TextBoxC Selected = null;
        /// <summary>
        /// Chains boxes so capturing a key moves focus onward; null ends the chain.
        /// </summary>
        public TextBoxC next_textbox = null;

        public TextBoxC()
        {
            InitializeComponent();

        }

        #region events
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void TextBoxC_Enter(object sender, EventArgs e)
        {
            TextBoxC.Selected = this;
        }

        private void TextBoxC_Leave(object sender, EventArgs e)
        {
            // Clears only its own entry, so it never erases a different box's selection.
            if (TextBoxC.Selected == this)
            {
                TextBoxC.Selected = null;
            }
        }

        private void TextBoxC_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        #endregion


        /// <summary>
        /// Manage keypresses to Custom TextBox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxC_KeyDown(object sender, KeyEventArgs e)
        {            
            // Scans codes 0 to 253, so a key code of 254 or higher never changes the text.
            for (int keyValue = 0; keyValue < 254; keyValue++)
            {
                
                if ((int)e.KeyCode == keyValue)
                {
                    Keys key = (Keys)keyValue;

                    if(KeyConverter.IsTrueKey(key))
                    {
                        this.Text = KeyConverter.GetDXKey(key).ToString();
                    }                    
                }
            }
            // Stops the typed character from being inserted, leaving only the converted name in
            // Text.
            e.SuppressKeyPress = true;
                       

            //Set next focus
            if(next_textbox != null)
            {
                // Runs even when the key was rejected and the text stayed unchanged.
                next_textbox.Focus();
            }
        }


        #region Component Designer generated code
        /// <summary>
        /// Wires the four event handlers; the constructor depends on this call.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // TextBoxC
            //    
            this.KeyDown += new KeyEventHandler(this.TextBoxC_KeyDown);
            this.Leave += new EventHandler(this.TextBoxC_Leave);
            this.KeyPress += new KeyPressEventHandler(this.TextBoxC_KeyPress);
            this.Enter += new EventHandler(this.TextBoxC_Enter);
            this.ResumeLayout(false);
            
        }

        #endregion

        private System.ComponentModel.IContainer components = null;

    }
}
