/*
 * Records a participant's answers to one WmtQ: the items picked in the IR, DR and MC steps, each
 * with an optional response time, the typed text PA, and integer FR and LDFR values. Read-only
 * properties score these against the linked WmtQ on every read and cache nothing. The IR, DR and
 * MC scores compare items with Equals against the question's Prompt or Target. The FR and LDFR
 * scores test their integer against 1. Without a WmtQ, every item-based score and PACorrect is
 * null.
 */
using System;
using System.Diagnostics;
using System.Windows;
using GalaSoft.MvvmLight.Command;
using VALRELIO.Contracts.Helpers;

namespace VALRELIO.Contracts.Model
{
    [DebuggerDisplay("{IRPrompt}/{IRTarget}, FRPrompt={FRPrompt}, FRTarget={FRTarget}")]
    public class WmtResponse : Response
    {
        public virtual WmtQItem IRPrompt { get; set; }
        public virtual WmtQItem IRTarget { get; set; }
        public virtual WmtQItem DRPrompt { get; set; }
        public virtual WmtQItem DRTarget { get; set; }
        public virtual WmtQItem MC { get; set; }

        /// <summary>
        /// Each time stays null until it is set and is independent of whether the matching pick
        /// exists.
        /// </summary>
        public long? IRPromptRT { get; set; }
        public long? IRTargetRT { get; set; }
        public long? DRPromptRT { get; set; }
        public long? DRTargetRT { get; set; }
        public long? MCRT { get; set; }

        #region PA

        public const string PAPropertyName = "PA";
        private string _pa;
        /// <summary>
        /// Set stores the value and raises change notification, as do the other notifying setters
        /// below.
        /// </summary>
        public string PA
        {
            get { return _pa; }
            set { Set(() => PA, ref _pa, value); }
        }

        #endregion

        #region FRPrompt

        public const string FRPromptPropertyName = "FRPrompt";
        private int? _frPrompt;
        public int? FRPrompt
        {
            get { return _frPrompt; }
            set { Set(() => FRPrompt, ref _frPrompt, value); }
        }

        #endregion

        #region FRTarget

        public const string FRTargetPropertyName = "FRTarget";
        private int? _frTarget;

        public int? FRTarget
        {
            get { return _frTarget; }
            set { Set(() => FRTarget, ref _frTarget, value); }
        }

        #endregion

        #region LDFRPrompt

        public const string LDFRPromptPropertyName = "LDFRPrompt";
        private int? _ldfrPrompt;
        public int? LDFRPrompt
        {
            get { return _ldfrPrompt; }
            set { Set(() => LDFRPrompt, ref _ldfrPrompt, value); }
        }

        #endregion

        #region LDFRTarget

        public const string LDFRTargetPropertyName = "LDFRTarget";
        private int? _ldfrTarget;
        public int? LDFRTarget
        {
            get { return _ldfrTarget; }
            set { Set(() => LDFRTarget, ref _ldfrTarget, value); }
        }

        #endregion

        //properties for calculated outcomes
        /// <summary>
        /// the Q that this response is for
        /// </summary>
        public virtual WmtQ WmtQ { get; set; }
        public virtual WmtResult WmtResult { get; set; }

        /// <summary>
        /// Null when the IR prompt pick, the question or its Prompt is missing; otherwise true only
        /// when the pick Equals the question's Prompt.
        /// </summary>
        public bool? IRPromptCorrect
        {
            get
            {
                bool? ret = null;
                if (IRPrompt != null && WmtQ != null && WmtQ.Prompt != null)
                {
                    if (IRPrompt.Equals(WmtQ.Prompt))
                    {
                        ret = true;
                    }
                    else
                    {
                        ret = false;
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Same rule as IRPromptCorrect, applied to the DR prompt pick.
        /// </summary>
        public bool? DRPromptCorrect
        {
            get
            {
                bool? ret = null;
                if (DRPrompt != null && WmtQ != null && WmtQ.Prompt != null)
                {
                    if (DRPrompt.Equals(WmtQ.Prompt))
                    {
                        ret = true;
                    }
                    else
                    {
                        ret = false;
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Null when the IR target pick, the question or its Target is missing; otherwise true only
        /// when the pick Equals the question's Target.
        /// </summary>
        public bool? IRTargetCorrect
        {
            get
            {
                bool? ret = null;
                if (IRTarget != null && WmtQ != null && WmtQ.Target != null)
                {
                    if (IRTarget.Equals(WmtQ.Target))
                    {
                        ret = true;
                    }
                    else
                    {
                        ret = false;
                    }
                }
                return ret;
            }
        }

        public bool? DRTargetCorrect
        {
            get
            {
                bool? ret = null;
                if (DRTarget != null && WmtQ != null && WmtQ.Target != null)
                {
                    if (DRTarget.Equals(WmtQ.Target))
                    {
                        ret = true;
                    }
                    else
                    {
                        ret = false;
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// True when the IR and DR prompt scores agree, including when both are wrong: false and
        /// false gives true, while true and false gives false. Null if either score is null.
        /// </summary>
        public bool? CNSPromptCorrect
        {
            get
            {
                if (IRPromptCorrect != null && DRPromptCorrect != null)
                {
                    return IRPromptCorrect == DRPromptCorrect;
                }
                return null;
            }
        }

        /// <summary>
        /// Same agreement rule as CNSPromptCorrect, applied to the target scores.
        /// </summary>
        public bool? CNSTargetCorrect
        {
            get
            {
                if (IRTargetCorrect != null && DRTargetCorrect != null)
                {
                    return IRTargetCorrect == DRTargetCorrect;
                }
                return null;
            }
        }

        /// <summary>
        /// The MC pick is scored against the Target, not the Prompt.
        /// </summary>
        public bool? MCCorrect
        {
            get
            {
                if (MC != null && WmtQ != null && WmtQ.Target != null)
                {
                    return MC.Equals(WmtQ.Target);
                }
                return null;
            }
        }

        /// <summary>
        /// Compares the typed text with the target's Item, ignoring case, so "Cat" matches "cat".
        /// Null if PA is empty or if WmtQ or its Target is null.
        /// </summary>
        public bool? PACorrect
        {
            get
            {
                if (!string.IsNullOrEmpty(PA) && WmtQ != null && WmtQ.Target != null)
                {
                    return PA.Equals(WmtQ.Target.Item, StringComparison.OrdinalIgnoreCase);
                }

                return null;
            }
        }

        /// <summary>
        /// Never returns null despite the nullable type: a null value, 0 or any negative number
        /// gives false, and 1 or more gives true. For example, 2 gives true and 0 gives false.
        /// </summary>
        public bool? FRPromptCorrect
        {
            get
            {
                if (FRPrompt != null)
                {
                    if (FRPrompt >= 1) return true;
                }
                return false;
            }
        }

        public bool? FRTargetCorrect
        {
            get
            {
                if (FRTarget != null)
                {
                    if (FRTarget >= 1) return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Same threshold as FRPromptCorrect: a null value or anything below 1 gives false.
        /// </summary>
        public bool? LDFRPromptCorrect
        {
            get
            {
                if (LDFRPrompt != null)
                {
                    if (LDFRPrompt >= 1) return true;
                }
                return false;
            }
        }

        public bool? LDFRTargetCorrect
        {
            get
            {
                if (LDFRTarget != null)
                {
                    if (LDFRTarget >= 1) return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Counts the correct IR picks, but returns null rather than 0 when none count. For
        /// example, prompt right and target wrong gives 1; both right gives 2; both wrong or both
        /// unscored gives null.
        /// </summary>
        public int? IRScoreCount
        {
            get
            {
                int? count = null;
                if (IRPromptCorrect != null)
                {
                    if (IRPromptCorrect == true)
                    {
                        if (count == null) count = 0;
                        count += 1;
                    }
                }
                if (IRTargetCorrect != null)
                {
                    if (IRTargetCorrect == true)
                    {
                        if (count == null) count = 0;
                        count += 1;
                    }
                }
                return count;
            }
        }

        /// <summary>
        /// Same counting as IRScoreCount over the DR scores, so it never returns 0.
        /// </summary>
        public int? DRScoreCount
        {
            get
            {
                int? count = null;
                if (DRPromptCorrect != null)
                {
                    if (DRPromptCorrect == true)
                    {
                        if (count == null) count = 0;
                        count += 1;
                    }
                }
                if (DRTargetCorrect != null)
                {
                    if (DRTargetCorrect == true)
                    {
                        if (count == null) count = 0;
                        count += 1;
                    }
                }
                return count;
            }
        }

        /// <summary>
        /// Lists the picks, PA, the FR and LDFR values and the five times in this fixed order; null
        /// entries are passed through to LogHelper as they are.
        /// </summary>
        public override string ToString()
        {
            return LogHelper.GetStringFromList(new object[]
            {
                IRPrompt, IRTarget, DRPrompt, DRTarget, MC, PA, FRPrompt, FRTarget, LDFRPrompt, LDFRTarget,
                IRPromptRT, IRTargetRT, DRPromptRT, DRTargetRT, MCRT
            });
        }

        public WmtResponse() { }

        /// <summary>
        /// Linking the question here is what lets the item-based scores return a value instead of
        /// null.
        /// </summary>
        public WmtResponse(WmtQ wmtQ)
            : this()
        {
            WmtQ = wmtQ;
        }
    }
}
