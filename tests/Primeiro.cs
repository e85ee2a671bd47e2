using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Primeiro
{
    [Fact]
    public void EnemySimplesMorreNoSegundoTiro()
    {
        var inimigo = new GameObject("EnemySimples") { tag = "Enemy" };
        inimigo.AddComponent<BoxCollider2D>();
        inimigo.AddComponent<SpriteRenderer>();
        EnemySimples script = inimigo.AddComponent<EnemySimples>();
        script.Arma = new[] { Engine.Prefab(new GameObject("SimplePistol")) };
        int antes = ScoreAtual.Score;
        Engine.Frame();
        for (int tiro = 0; tiro < 2; tiro++)
        {
            var bala = new GameObject("Bullet") { tag = "Bullet" };
            bala.AddComponent<CircleCollider2D>().radius = 0.1f;
            bala.transform.position = inimigo.transform.position;
            Engine.Frame();
            Object.Destroy(bala);
            Engine.Frame();
            if (tiro == 0) Assert.Equal(2, script.vida);
        }
        Assert.False(inimigo);
        Assert.Equal(antes + 1, ScoreAtual.Score);
    }
}
