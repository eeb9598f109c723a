using UnityEngine;
using UnityEngine.UI;

namespace Game.GlobalComponent.Qwest
{
    public class QwestCompletePanel : MonoBehaviour
    {
        public static QwestCompletePanel Instance;
        public GameObject BuyItemPanel;
        public Text BuyItemText;
        public BuyItemReward OfferedReward;

        void Awake()
        {
            Instance = this;
        }

        public void ShowBuyItemPanel(string text, BuyItemReward reward)
        {
            BuyItemText.text = text;
            OfferedReward = reward;
            BuyItemPanel.SetActive(true);
        }
    }
}
