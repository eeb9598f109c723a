/*
 * Checks that finishing a QuestForBuyItem by moving to a null task shows the buy offer on the
 * panel only when its reward is active, and that the level achievement completes at level 20 or
 * above.
 */
using Game.GlobalComponent.Qwest;
using Xunit;

public class QuestTests : Scene
{
	[Theory]
	[InlineData(true, "Wanna buy it?")]
	[InlineData(false, null)]
	public void FinishedQuestOffersTheItem(bool active, string text)
	{
		d.scene.SetActive(true);
		BaseTask[] tasks = { new BaseTask(), new BaseTask() };
		var reward = new BuyItemReward { isBuyRewardActive = active };
		var quest = new QuestForBuyItem(tasks) { buyItemReward = reward };
		Assert.Same(tasks[0], quest.currentTask);
		quest.MoveToTask(tasks[1]);
		Assert.Same(tasks[1], quest.currentTask);
		Assert.False(d.panel.BuyItemText.gameObject.activeSelf);
		// Only the move to null touches the panel, not the move to the second task; with an
		// inactive reward the text stays null and no reward is offered.
		quest.MoveToTask(null);
		Assert.Null(quest.currentTask);
		Assert.Equal(active, d.panel.BuyItemText.gameObject.activeSelf);
		Assert.Equal(text, d.panel.BuyItemText.text);
		Assert.Equal(active ? reward : null, d.panel.OfferedReward);
	}

	[Fact]
	public void LevelAchievementCompletesAtLevel20()
	{
		var first = new GetLevellAchievement();
		first.Init();
		first.GetLevelEvent(5);
		Assert.False(first.achiveParams.achiveDone);
		first.GetLevelEvent(20);
		Assert.True(first.achiveParams.achiveDone);
		var second = new GetLevellAchievement();
		second.Init();
		second.GetLevelEvent(25);
		Assert.True(second.achiveParams.achiveDone);
	}
}
