using System.Linq;
using Xunit;

public class BuildTests
{
    [Fact]
    public void EnemyIdsComeAsTheMissionCountsThem()
    {
        Game.New();
        LevelData mission = LevelDataLoader.Instance.getLevelData(1, 3);
        SADLevelManager sad = new SADLevelManager(mission), pab = new SADLevelManager(mission);
        int[] ids = Enumerable.Range(0, 5).Select(i => sad.generateSADEnemyId()).ToArray();
        Assert.Equal(mission.enemyCount, new[] { ids.Count(id => id == 0), ids.Count(id => id == 1) });
        Assert.Equal(404, sad.generateSADEnemyId());
        for (int i = 0; i < 5; i++) pab.generatePABEnemyId();
        Assert.InRange(pab.generatePABEnemyId(), 0, 1);
    }
}
