using UnityEngine;

namespace Game.GlobalComponent.Qwest
{
    public class Qwest
    {
        public string QwestTitle;
        public object Rewards;
        public bool ShowQwestCompletePanel;
        public float TimerValue;
        public bool RepeatableQuest;
        public string StartDialog;
        public string EndDialog;
        public int MMMarkId;
        public Vector3 StartPosition;
        public float AdditionalStartPointRadius;
        public BaseTask[] TasksList;
        public BaseTask currentTask;

        public Qwest()
        {
        }

        public Qwest(BaseTask[] tasksList)
        {
            TasksList = tasksList;
            currentTask = tasksList[0];
        }

        /// <summary>
        /// A null task means that no task is left.
        /// </summary>
        public void MoveToTask(BaseTask task)
        {
            currentTask = task;
        }
    }
}
