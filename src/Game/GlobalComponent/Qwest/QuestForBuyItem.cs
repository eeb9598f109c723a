/*
 * A quest variant that can offer the player an item to buy when it ends. It is built from a task
 * list or by copying another quest's settings, and its MoveToTask shows the buy panel once no next
 * task is given.
 */
using UnityEngine;

namespace Game.GlobalComponent.Qwest  
{
    public class QuestForBuyItem : Qwest
    {
        public BuyItemReward buyItemReward;

        public QuestForBuyItem()
        {
        }

        public QuestForBuyItem(BaseTask[] tasksList) : base(tasksList)
        {
            TasksList = tasksList;
            // An empty task array throws here.
            currentTask = tasksList[0];
        }

        public QuestForBuyItem(Qwest qwest)
        {
            QwestTitle = qwest.QwestTitle;
            Rewards = qwest.Rewards;
            ShowQwestCompletePanel = qwest.ShowQwestCompletePanel;
            TimerValue = qwest.TimerValue;
            RepeatableQuest = qwest.RepeatableQuest;
            StartDialog = qwest.StartDialog;
            EndDialog = qwest.EndDialog;
            MMMarkId = qwest.MMMarkId;
            StartPosition = qwest.StartPosition;
            AdditionalStartPointRadius = qwest.AdditionalStartPointRadius;
        }

        /// <summary>
        /// This hides rather than overrides the base method, so a call through a Qwest reference
        /// skips the buy offer.
        /// </summary>
        public new void MoveToTask(BaseTask task)
        {
            base.MoveToTask(task);

            // A null task counts as the end of the chain. The panel opens only then, and only if
            // the reward's buy flag is set.
            if (buyItemReward.isBuyRewardActive && task == null)
            {
                QwestCompletePanel.Instance.ShowBuyItemPanel("Wanna buy it?", buyItemReward);
            }
        }
    }
}
