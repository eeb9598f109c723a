namespace Game.GlobalComponent.Qwest
{
    public class BuyItemReward
    {
        // Whether finishing the quest offers the item to buy.
        public bool isBuyRewardActive;
    }
}
