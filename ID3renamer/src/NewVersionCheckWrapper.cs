/*
 * Runs an update check against the running product version and passes the outcome, its text data
 * and the show-if-current flag to whoever subscribed to ActionDone. With no subscriber, the result
 * is dropped.
 */
using System;
using System.Collections.Generic;
using ID3renamer.Configuration;
using System.Windows.Forms;

namespace ID3renamer
{
    class NewVersionCheckWrapper
    {
        bool _showMessageIfNoNewVersion;

        public NewVersionCheckWrapper(bool showMessageIfNoNewVersion)
        {
            _showMessageIfNoNewVersion = showMessageIfNoNewVersion;
        }

        public void DoAction()
        {

            NewVersionCheck check = new NewVersionCheck(Application.ProductVersion.Remove(Application.ProductVersion.Length - 2));

            String[] resultBuffer;

            NewVersionCheckResult result = check.Check(out resultBuffer);

            if (ActionDone != null)
                ActionDone(result, resultBuffer, _showMessageIfNoNewVersion);
        }

        public delegate void ActionDoneEventHandler(NewVersionCheckResult result, string[] resultData, bool showMessageIfNoNewVersion);

        public event ActionDoneEventHandler ActionDone;
    }
}
