namespace com.mivenia.framework.common.ui
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using com.mivenia.framework.common.logging;

    /// <summary>
    /// Contains the Suspender class
    /// </summary>
    /// <remarks>
    /// <example>
    /// <code>
    /// using (Suspender.ShowSandTimerAndSuspend(form)) { }
    /// </code>
    /// </example>
    /// </remarks>
    public class Suspender : IDisposable
    {
        /// <summary>
        /// Static state below means only one suspension exists per process; every factory returns
        /// the same instance while it is active.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Suspender));

        private readonly List<Control> _enabledControlsOfForm = new List<Control>();

        private readonly List<Control> _allControlsOfForm = new List<Control>();
        private readonly Cursor _cursorBefore;
        private bool _layoutIsSuspended;

        /// <summary>
        /// A control (e.g. a cancel button) that stays usable during the suspension; its parents stay
        /// enabled too, their other children are disabled.
        /// </summary>
        private Control _keepEnabled;

        /// <summary>
        /// Shared by all factories; cleared by Dispose and EndSuspension, so disposing any returned
        /// reference ends the suspension for every holder.
        /// </summary>
        private static Suspender _currentSuspender;

        /// <summary>
        /// Constructor for suspender. Suspends drawing operations (like SuspendLayout()) until the object is destroyed.
        /// </summary>
        /// <param name="form">Form to suspend layout operations for.</param>
        /// <param name="sandtimer"> </param>
        /// <param name="disable"></param>
        private Suspender(Control form, bool sandtimer, bool disable, Control keepEnabled = null)
        {
            _keepEnabled = keepEnabled;
            // Set before collecting controls so the wait cursor shows even when the walk over a
            // large form takes time; Dispose always resets it to false.
            Application.UseWaitCursor = sandtimer;
            if (sandtimer)
            {
                // Remembered only when a wait cursor is requested; otherwise stays null and
                // Dispose assigns null to Cursor.Current.
                _cursorBefore = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
            }

            // Only children are collected, so the form itself stays enabled and is never restored
            // by EnableForm.
            foreach (Control c in form.Controls)
            {
                CollectControls(c, disable);
            }

            // Refresh the controls 
            foreach (var com in _allControlsOfForm)
            {
                // Only tree views and list controls are repainted here, after their disabled state
                // has been applied.
                if (com is TreeView || com is ListControl)
                {
                    RefreshControl(com);
                }
            }
        }

        /// <summary>
        /// Creates a <see cref="Suspender"/> which shows a sandclock to the user and suspends
        /// operations (e.g. painting) it also disables all controls which are still enabled
        /// </summary>
        /// <param name="form"> </param>
        /// <returns></returns>
        public static Suspender ShowSandTimerAndSuspend(Form form)
        {
            return ShowSandTimerAndSuspend(form, null);
        }

        /// <summary>
        /// As <see cref="ShowSandTimerAndSuspend(Form)"/>, but keepEnabled (e.g. a cancel button) stays usable.
        /// </summary>
        public static Suspender ShowSandTimerAndSuspend(Form form, Control keepEnabled)
        {
            // A second call while a suspension is active is logged and returns the existing
            // instance unchanged, even if it was created for another form or without a wait
            // cursor.
            if (_currentSuspender == null)
            {
                _currentSuspender = new Suspender(form, true, true, keepEnabled);
            }
            else
            {
                Logger.Info("Suspender already in use");
            }

            return _currentSuspender;
        }

        /// <summary>
        /// Creates a <see cref="Suspender"/> which shows a sandclock to the user and suspends
        /// painting operations. It does not disable controls.
        /// </summary>
        /// <param name="form"></param>
        /// <returns></returns>
        public static Suspender ShowNoSandTimerAndSuspend(Form form)
        {
            return ShowNoSandTimerAndSuspend(form, null);
        }

        /// <summary>
        /// As <see cref="ShowNoSandTimerAndSuspend(Form)"/>, but keepEnabled (e.g. a cancel button) stays usable.
        /// </summary>
        public static Suspender ShowNoSandTimerAndSuspend(Form form, Control keepEnabled)
        {
            // Passes disable as true, so controls are disabled here as well; only the wait cursor
            // is left out.
            if (_currentSuspender == null)
            {
                _currentSuspender = new Suspender(form, false, true, keepEnabled);
            }
            else
            {
                Logger.Info("Suspender already in use");
            }

            return _currentSuspender;
        }

        /// <summary>
        /// Creates a <see cref="Suspender"/> which suspends painting operations.
        /// </summary>
        /// <param name="form"></param>
        /// <returns></returns>
        public static Suspender Suspend(Form form)
        {
            // Unlike the other factories this also suspends layout, both on a new and on an
            // existing instance.
            if (_currentSuspender == null)
            {
                _currentSuspender = new Suspender(form, false, true);
            }

            _currentSuspender.FreezeLayout();

            return _currentSuspender;
        }

        /// <summary>
        /// Creates a <see cref="Suspender"/> which suspends painting operations for the current Form
        /// </summary>
        /// <returns></returns>
        public static Suspender Suspend()
        {
            // Returns null when no suspension is active; callers using it in a using block get no
            // effect.
            if (_currentSuspender != null)
            {
                _currentSuspender.FreezeLayout();
            }

            return _currentSuspender;
        }

        public static Suspender Get(Form form)
        {
            // Collects controls without disabling them and without a wait cursor, so Dispose only
            // re-enables what was already enabled.
            return _currentSuspender ?? (_currentSuspender = new Suspender(form, false, false));
        }

        /// <summary>
        /// Ends every suspension its safe to call it any time - even if suspension was started by another class
        /// </summary>
        public static void EndSuspension()
        {
            // Safe to call repeatedly or with no active suspension.
            if (_currentSuspender == null)
            {
                return;
            }

            _currentSuspender.Dispose();
            _currentSuspender = null;
        }

        /// <summary>
        /// Removes the control from the list of the active suspension, not of this instance, then
        /// enables it at once even if it was disabled before the suspension.
        /// </summary>
        public void RemoveControl(Control c)
        {
            if (_currentSuspender == null)
            {
                return;
            }

            if (_currentSuspender._enabledControlsOfForm.Contains(c))
            {
                _currentSuspender._enabledControlsOfForm.Remove(c);
            }

            EnableControl(c, true);
        }

        private void EnableForm()
        {
            using (LogManager.GetTracer(Logger))
            {
                foreach (Control c in _enabledControlsOfForm)
                {
                    EnableControl(c, true);
                }
            }
        }

        private delegate void EnableControlDelegate(Control c, bool b);

        /// <summary>
        /// Marshals to the control's UI thread when called from another thread; the change then
        /// happens asynchronously after this returns.
        /// </summary>
        private static void EnableControl(Control c, bool b)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (c.InvokeRequired)
                {
                    c.BeginInvoke(new EnableControlDelegate(EnableControl), new object[] { c, b });

                    return;
                }

                c.Enabled = b;
            }
        }

        private delegate void RefreshControlDelegate(Control c);

        private static void RefreshControl(Control c)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (c.InvokeRequired)
                {
                    c.BeginInvoke(new RefreshControlDelegate(RefreshControl), new object[] { c });

                    return;
                }

                c.Refresh();
            }
        }

        /// <summary>
        /// Depth-first walk; a control is listed as enabled only if it was enabled at collection
        /// time, so controls disabled beforehand stay disabled after Dispose.
        /// </summary>
        private void CollectControls(Control c, bool disable)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (c == _keepEnabled)
                {
                    return;
                }

                if (_keepEnabled != null && c.Contains(_keepEnabled))
                {
                    foreach (Control subc in c.Controls)
                    {
                        CollectControls(subc, disable);
                    }

                    return;
                }

                // Children are visited after the parent is disabled; a child reports Enabled false
                // once its parent is disabled, so only the top-level enabled controls are listed
                // and restored.
                if (c.Enabled)
                {
                    _enabledControlsOfForm.Add(c);

                    if (disable)
                    {
                        EnableControl(c, false);
                    }
                }

                _allControlsOfForm.Add(c);

                foreach (Control subc in c.Controls)
                {
                    CollectControls(subc, disable);
                }
            }
        }

        /// <summary>
        /// Controls that are hidden, have no handle yet or carry the tag no_suspension are skipped.
        /// </summary>
        internal void FreezeLayout()
        {
            if (_layoutIsSuspended)
            {
                return;
            }

            _layoutIsSuspended = true;
            foreach (Control c in _allControlsOfForm)
            {
                if (c.Visible == false || c.IsHandleCreated == false)
                {
                    continue;
                }

                if (c.Tag != null && c.Tag.Equals("no_suspension"))
                {
                    continue;
                }

                c.SuspendLayout();
            }
        }

        /// <summary>
        /// Ends the suspension
        /// </summary>
        public void Dispose()
        {
            using (LogManager.GetTracer(Logger))
            {
                EnableForm();

                // Resumes only visible controls; a control that became visible during the
                // suspension still gets ResumeLayout, even though it may never have been
                // suspended.
                if (_layoutIsSuspended)
                {
                    foreach (Control c in _allControlsOfForm)
                    {
                        if (c.Visible)
                        {
                            c.ResumeLayout();
                        }
                    }
                }

                _allControlsOfForm.Clear();
                _enabledControlsOfForm.Clear();
                _layoutIsSuspended = false;

                // Cleared here as well, so disposing via a using block ends the shared suspension
                // just as EndSuspension does.
                _currentSuspender = null;

                Cursor.Current = _cursorBefore;
                Application.UseWaitCursor = false;
            }
        }
    }
}
