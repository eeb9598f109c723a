using UnityEngine;
using UnityEngine.UI;

namespace Game.GlobalComponent.Qwest
{
    public class QwestCompletePanel : MonoBehaviour
    {
        public static QwestCompletePanel Instance;
        // Its object is the buy-item panel.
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
            BuyItemText.gameObject.SetActive(true);
        }
    }
}
