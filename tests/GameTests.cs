/*
 * xUnit checks of the Scene's rules: drawing cards, card drift, dragging onto slots, install
 * effects, health drain and the belt's respawn. Each test gets its own GameTests instance and so a
 * fresh Scene, which clears the stub's static world. Spawn copies a card prefab to (600, 300) and
 * runs one frame so the card has started and moved once before the test looks at it.
 */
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

    T Spawn<T>() where T : Card
    {
        GameObject prefab = Resources.LoadAll<GameObject>("Cards").First(p => p.GetComponent<T>() != null);
        T card = Object.Instantiate(prefab).GetComponent<T>();
        card.transform.position = new Vector3(600, 300);
        scene.Frame();
        return card;
    }

    [Fact]
    public void DeckDrawsACardAtItsPositionPastTimerLimit()
    {
        // With timerLimit 100 and drawSpeed 1, nothing is drawn through frame 100 and one card
        // appears on frame 101.
        Frames(100);
        Assert.Empty(scene.Cards());

        scene.Frame();
        Card card = Assert.Single(scene.Cards());
        GameObject[] prefabs = Resources.LoadAll<GameObject>("Cards");
        Assert.Contains(card.cardName, prefabs.Select(p => p.GetComponent<Card>().cardName));
        Assert.Equal(scene.deck.transform.position, card.transform.position);
        Assert.Same(scene.deck.canvas.transform, card.transform.parent);
        Assert.All(prefabs, p => Assert.Equal(0, p.transform.position.x));
    }

    [Fact]
    public void CardsDriftLeftUntilDropped()
    {
        Card card = Spawn<Accelerator>();
        // Spawn's frame already moved it from 600 to 598, 2 per frame.
        Assert.Equal(598, card.transform.position.x);

        scene.Drag(card, 200, 100);
        scene.Frame();
        Assert.Equal(new Vector3(200, 100), card.transform.position);
    }

    [Fact]
    public void DraggedCardFollowsTheMouse()
    {
        Card card = Spawn<Accelerator>();
        scene.Drag(card, 500, 250);
        Assert.Equal(new Vector3(500, 250), card.transform.position);
    }

    [Fact]
    public void CardDropsOnlyOntoAFreeSlot()
    {
        Card first = Spawn<Accelerator>();
        Card second = Spawn<Accelerator>();
        CPUSlot slot = scene.slots[0];

        scene.Drag(first, 210, 90);
        Assert.Equal(slot.transform.position, first.transform.position);
        Assert.Same(first, slot.cardScript);
        Assert.True(first.installing);

        // (190, 110) also touches slot 0, but the slot is taken, so the second card stays free and
        // drifts from 190 to 188 on the next frame.
        scene.Drag(second, 190, 110);
        Assert.Same(first, slot.cardScript);
        scene.Frame();
        Assert.Equal(188, second.transform.position.x);

        // With the frame above, 61 frames pass since the first drop, one past installTime 60, so
        // the first card is expected gone and the slot free.
        Frames(60);
        scene.Drag(second, 500, 250);
        Assert.True(slot.cardScript == null);
        Assert.False(second.installing);
    }

    [Fact]
    public void InstalledCardAppliesItsEffectAndFreesTheSlot()
    {
        CPUSlot slot = scene.slots[0];
        Card spray = Spawn<NanobotSpray>();
        scene.Drag(spray, 200, 100);
        Frames(60);
        Assert.Equal(0, slot.repair);

        scene.Frame();
        Assert.Equal(2, slot.repair);
        Assert.Empty(scene.Cards());

        Card core = Spawn<PowerCore>();
        scene.Drag(core, 200, 100);
        Assert.Same(core, slot.cardScript);
        Frames(61);
        Assert.Equal(0, slot.cost);
    }

    [Fact]
    public void SlotHealsByItsRepairEachFrame()
    {
        scene.slots[0].repair = 5;
        Frames(2);
        float before = scene.health.healthSlider.value;
        scene.Frame();
        // Each frame takes damRate 1 off and the slot adds its repair of 5.
        Assert.Equal(before - 1 + 5, scene.health.healthSlider.value);
    }

    [Fact]
    public void HealthDrainsFasterAfterEvery501Frames()
    {
        Frames(501);
        // Health starts at 6000, falls 1 a frame for 501 frames, then 2 a frame.
        Assert.Equal(6000 - 501, scene.health.healthSlider.value);
        Frames(2);
        Assert.Equal(6000 - 501 - 2 * 2, scene.health.healthSlider.value);
    }

    [Fact]
    public void BeltMovesForwardAndRespawnsAtTheEnd()
    {
        Transform belt = scene.belt.transform;
        scene.Frame();
        Assert.Equal(scene.belt.belt_Speed * Time.deltaTime, belt.position.z);

        Frames(18);
        // 19 frames at 0.5 each give 9.5; the next reaches 10, the end's z, so the belt is sent
        // back to its respawn point.
        Assert.Equal(9.5f, belt.position.z);
        scene.Frame();
        Assert.Equal(scene.belt.respawn_Point.position, belt.position);
    }
}
