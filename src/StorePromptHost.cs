/*
 * Adapts a WinForms form to IStorePromptHost. Fixed settings are stored at construction, and the
 * language is read through the supplied delegate on each access. The owner handle, the readiness
 * check and the yes/no question all go to the form.
 */
using System;
using System.Windows.Forms;

namespace PictoRoam
{
    // Form-backed implementation of IStorePromptHost.
    internal sealed class StorePromptHost : IStorePromptHost
    {
        private readonly Form _form;
        private readonly Func<string> _languageProvider;

        public StorePromptHost(Form form, string storeProductId, string stateFolder, string appTitle, Func<string> languageProvider)
        {
            _form = form;
            StoreProductId = storeProductId;
            StateFolder = stateFolder;
            AppTitle = appTitle;
            _languageProvider = languageProvider;
        }

        public string StoreProductId { get; }
        public string StateFolder { get; }
        public string AppTitle { get; }

        public string LanguageCode
        {
            get
            {
                try
                {
                    // A null result and an exception from the delegate both become an empty
                    // string.
                    return _languageProvider() ?? "";
                }
                catch
                {
                    return "";
                }
            }
        }

        public IntPtr OwnerHandle => _form.Handle;

        /// <summary>
        /// Check this before OwnerHandle, since reading Form.Handle on a form that has no handle
        /// yet creates one.
        /// </summary>
        public bool IsOwnerReady => !_form.IsDisposed && _form.IsHandleCreated && _form.Visible;

        public bool AskYesNo(string message)
        {
            return MessageBox.Show(_form, message, AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }
}
