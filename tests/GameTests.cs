using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    Scene scene = new Scene();

    void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            scene.Frame();
        }
    }

    [Fact]
    public void DeckDrawsACardAtItsPositionPastTimerLimit()
    {
        Frames(100);
        Assert.Empty(scene.Cards());

        scene.Frame();
        Card card = Assert.Single(scene.Cards());
        GameObject[] prefabs = Resources.LoadAll<GameObject>("Cards");
        Assert.Contains(card.cardName, prefabs.Select(p => p.GetComponent<Card>().cardName));
        Assert.Equal(4, scene.deck.deckList.Count);
        Assert.Equal(scene.deck.transform.position, card.transform.position);
        Assert.Same(scene.deck.canvas.transform, card.transform.parent);
        Assert.All(prefabs, p => Assert.Equal(0, p.transform.position.x));
    }
}
