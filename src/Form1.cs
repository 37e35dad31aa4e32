/*
 * Shows a small window where the user types an id and presses Register, which saves the typed text
 * under the current user's registry key DOC_SIGN_AUTH_ID, value doc_sign_authid, and closes the
 * window.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;

namespace Solmezo
{
    public class Form1 : Form
    {
        TextBox textBox1 = new TextBox();

        public Form1()
        {
            Text = "Solmezo";
            Label label1 = new Label();
            label1.Text = "Doc sign auth ID";
            label1.SetBounds(12, 15, 100, 20);
            textBox1.SetBounds(115, 12, 160, 20);
            Button button1 = new Button();
            button1.Text = "Register";
            button1.SetBounds(115, 40, 80, 25);
            button1.Click += button1_Click;
            Controls.AddRange(new Control[] { label1, textBox1, button1 });
            ClientSize = new System.Drawing.Size(290, 75);
        }

        // Stores the id where Program looks for it, which marks the application as registered.
        void button1_Click(object sender, EventArgs e)
        {
            // CreateSubKey opens the key if it already exists, so registering again overwrites the
            // earlier id; an empty text box saves an empty string.
            RegistryKey oKey = Registry.CurrentUser.CreateSubKey("DOC_SIGN_AUTH_ID");
            oKey.SetValue("doc_sign_authid", textBox1.Text);
            oKey.Close();
            Close();
        }
    }
}
