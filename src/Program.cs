/*
 * Decides between first-run registration and command-line tracking by whether the current user's
 * registry has the DOC_SIGN_AUTH_ID subkey. Without it, the Form1 window runs; with it, the
 * arguments pick an insert or remove call on Track_main, made only when the doc_sign_authid value
 * is non-empty.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;

namespace Solmezo
{
    static class Program
    {

        [STAThread]
        static void Main(string[] args)
        {
            string DOC_SIGN_AUTH_ID = "DOC_SIGN_AUTH_ID";
            RegistryKey oKey = Registry.CurrentUser.OpenSubKey(DOC_SIGN_AUTH_ID);
            string DOC_SIGN_AUTH_ID_VALUE;

            // A missing subkey counts as not yet registered, so the form opens whatever the
            // arguments are.
            if( oKey == null )
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Form1());
            }
            else
            {
                // With the key present, only a launch with no arguments gets this notice; launches
                // with arguments go on silently.
                if (args.Length == 0)
                  MessageBox.Show("You have already registered this application.", "Solmezo", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            if (oKey != null)
            {
                DOC_SIGN_AUTH_ID_VALUE = (string)oKey.GetValue("doc_sign_authid");
                if (args.Length > 0)
                {
                    try
                    {

                        // args[0] is passed on and args[1] picks the action: "1" inserts, "2"
                        // removes, and any other value does nothing. With a single argument,
                        // reading args[1] throws, and the catch below shows that message.
                        if (args[1] == "1")
                        {
                            if (DOC_SIGN_AUTH_ID_VALUE != null && DOC_SIGN_AUTH_ID_VALUE != "")
                                new Track_main().insert(args[0]);
                        }
                        else 
                        {
                            if (args[1] == "2")
                            {
                                if (DOC_SIGN_AUTH_ID_VALUE != null && DOC_SIGN_AUTH_ID_VALUE != "")
                                    new Track_main().remove(args[0]);
                            }
                        }
                    }
                    catch (Exception Ex)
                    {
                        MessageBox.Show(Ex.Message, "Solmezo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    Console.ReadLine();
                }

            }

        }
    
    }
}
