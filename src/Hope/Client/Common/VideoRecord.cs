/*
 * Records an ordered list of fight actions for one owner. AddAction creates each Action with the
 * owner as its source and the given target, appends it to ActionList and returns it. Callers then
 * chain the fluent setters (SetEffect, AddHurt, SetCombo and others) on the object that is already
 * stored in the list. Each Action collects hurt and buff results, the units added and removed, and
 * display flags such as close combat and disabled attack animation.
 */
using Hope.Common.Protocol;
using System;
using System.Collections.Generic;

namespace Hope.Client.Common
{
    public class VideoRecord
    {
        /// <summary>
        /// One step of a fight: who acts on whom, with which effect and message, and what the step
        /// changed.
        /// </summary>
        public class Action
        {
            public bool CloseCombat;
            public string Message;

            /// <summary>
            /// All four lists start empty, never null, on a new Action, so the Add-style methods
            /// and enumeration work at once.
            /// </summary>
            public List<HurtResult> HurtResults { get; set; } = new List<HurtResult>();

            public List<BuffResult> BuffResults { get; set; } = new List<BuffResult>();

            public string FromId { get; set; }

            public string TargetId { get; set; }

            public string EffectName { get; set; }

            /// <summary>
            /// Starts at 1, so an action whose combo is never set through SetCombo keeps a combo of
            /// 1.
            /// </summary>
            public byte Combo { get; set; } = 1;

            public List<FightUnitModel> ModelsAddedList { get; set; } = new List<FightUnitModel>();

            public List<string> ModelsRemoveList { get; set; } = new List<string>();

            public bool disableAttackAnimation { get; set; } = false;

            /// <summary>
            /// The ids default to empty strings rather than null.
            /// </summary>
            public Action()
            {
                FromId = "";
                TargetId = "";
            }

            public Action(string fromId, string targetId)
            {
                FromId = fromId;
                TargetId = targetId;
            }

            /// <summary>
            /// Each setter below changes this action and returns the same object, so calls can be
            /// chained after AddAction.
            /// </summary>
            public Action SetAttacker(string id)
            {
                FromId = id;
                return this;
            }

            public Action SetCloseCombat()
            {
                CloseCombat = true;
                return this;
            }

            public Action SetEffect(string name)
            {
                EffectName = name;
                return this;
            }

            public Action SetMessage(string msg)
            {
                Message = msg;
                return this;
            }

            public Action SetCombo(byte count)
            {
                Combo = count;
                return this;
            }

            public Action AddModel(FightUnitModel model)
            {
                ModelsAddedList.Add(model);
                return this;
            }

            public Action RemoveModel(string id)
            {
                ModelsRemoveList.Add(id);
                return this;
            }

            public Action DisableAttackAnimation()
            {
                disableAttackAnimation = true;
                return this;
            }

            /// <summary>
            /// Appends one HurtResult per call, so hurting the same id twice adds two entries. For
            /// example, AddHurt("u1", -30, crit: true) adds HpChanged -30, MpChanged 0, Crit true,
            /// and Miss and Fatal false. The values are stored as given, with no sign rule applied.
            /// </summary>
            public Action AddHurt(string id, int hpValue, int mpValue = 0, bool miss = false, bool crit = false,
                bool fatal = false)
            {
                HurtResults.Add(new HurtResult
                {
                    Id = id,
                    HpChanged = hpValue,
                    MpChanged = mpValue,
                    Miss = miss,
                    Crit = crit,
                    Fatal = fatal
                });
                return this;
            }

            public void FightUnitRemovedResult(string id)
            {
                
            }

            public void FightUnitAddResult(string id)
            {
                
            }
        }

        /// <summary>
        /// The shared part of a result: the affected unit's id and whether the action missed it.
        /// </summary>
        public class Result
        {
            public string Id;
            public bool Miss;
        }

        public class HurtResult : Result
        {
            public bool Crit { get; set; }

            public bool Fatal { get; set; }

            public int HpChanged { get; set; }

            public int MpChanged { get; set; }
        }

        /// <summary>
        /// Buffs for the unit named by Id. The list is not created here and is null until assigned.
        /// </summary>
        public class BuffResult : Result
        {
            public List<FightUnitModel.Buff> Buffs { get; set; }
        }

        /// <summary>
        /// Becomes the FromId of every action made through AddAction.
        /// </summary>
        public string OwnerId { get; set; }

        public List<Action> ActionList { get; set; } = new List<Action>();

        /// <summary>
        /// Uses an empty owner id, so actions made through AddAction get an empty FromId rather
        /// than null.
        /// </summary>
        public VideoRecord()
        {
            OwnerId = "";
        }

        public VideoRecord(string ownerId)
        {
            OwnerId = ownerId;
        }

        /// <summary>
        /// With OwnerId "p1", AddAction("m3") appends and returns an action with FromId "p1" and
        /// TargetId "m3". Called without a target, it gives TargetId "". The assignments here
        /// overwrite the empty ids set by the Action constructor.
        /// </summary>
        public Action AddAction(string targetId = "")
        {
            var action = new Action();
            action.FromId = OwnerId;
            action.TargetId = targetId;
            ActionList.Add(action);
            return action;
        }

        /// <summary>
        /// Same as new VideoRecord(ownerId), written as a call so a chain can start from it.
        /// </summary>
        public static VideoRecord Create(string ownerId)
        {
            return new VideoRecord(ownerId);
        }
    }
}
