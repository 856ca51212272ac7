/*
 * Checks the data singleton's level table against its own experience thresholds, and that item
 * draws keep to the asked tier and kind prefix.
 */
using GoogleFu;
using Xunit;

public class DataTests
{
  [Fact]
  public void LevelRisesWithExpFromOneToTheCap()
  {
    ConqDataDB data = ConqDataDB.Instance;
    Assert.Equal(1, data.GetLevel(0));
    for (int level = 2; level <= 99; level++)
    {
      // A level's threshold less one still reads as the level below: level 2's threshold minus 1
      // gives level 1.
      Assert.Equal(level - 1, data.GetLevel(data.GetExpByLevel(level) - 1));
      Assert.Equal(level, data.GetLevel(data.GetExpByLevel(level)));
    }
    Assert.Equal(99, data.GetLevel(int.MaxValue));
    Assert.Equal(int.MaxValue, data.GetExpByLevel(100));
  }

  [Fact]
  public void LootIsDrawnFromTheAskedTier()
  {
    for (int tier = 0; tier <= 10; tier++)
      for (int draw = 0; draw < 20; draw++)
        Assert.Equal(tier, ItemSheet.Instance.GetRow(ConqDataDB.Instance.GetItemByTier(tier).ID)._tier);
    foreach (string kind in new[] { "WP", "AR", "ACC" })
      Assert.StartsWith(kind, ConqDataDB.Instance.GetItemByTier(10, kind).ID);
  }
}
