/*
 * Builds a fixed world on the stub engine and steps it: four card prefabs under Resources/Cards, a
 * health bar with damRate 1, two slots of cost 1, a deck with a timer limit of 100, and a belt
 * with an end marker at z 10. Frame runs one engine frame, then checks card–slot contacts, then
 * fires the belt's trigger. Drag gives DragDrop a mouse position and checks contacts between its
 * OnDrag and OnEndDrag. The touching set carries contact state from one check to the next.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// The engine's scene and its Resources/Cards prefabs, its frames and its physics' contacts.
public class Scene
{
    public Deck deck;
    public Health health;
    public CPUSlot[] slots = new CPUSlot[2];
    public Move_Left belt;
    Collider end;
    HashSet<(Card, CPUSlot)> touching = new HashSet<(Card, CPUSlot)>();

    public Scene()
    {
        // The stub keeps live objects and prefabs in static lists, so without this each new Scene
        // would still step the objects of earlier ones.
        GameObject.ClearScene();
        AddPrefab<Accelerator>();
        AddPrefab<NanobotSpray>();
        AddPrefab<PhotonBlowtorch>();
        AddPrefab<PowerCore>();

        health = new GameObject().AddComponent<Health>();
        health.damRate = 1;
        health.healthSlider = health.gameObject.AddComponent<Slider>();
        for (int i = 0; i < slots.Length; i++)
        {
            slots[i] = new GameObject().AddComponent<CPUSlot>();
            slots[i].gameObject.AddComponent<Collider2D>();
            slots[i].healthScript = health;
            slots[i].cost = 1;
            // Slot 0 sits at (200, 100) and slot 1 at (400, 100).
            slots[i].transform.position = new Vector3(200 + 200 * i, 100);
        }

        deck = new GameObject().AddComponent<Deck>();
        deck.canvas = new GameObject();
        deck.deckList = new List<GameObject>();
        deck.drawSpeed = 1;
        deck.timerLimit = 100;
        deck.transform.position = new Vector3(800, 300);

        belt = new GameObject().AddComponent<Move_Left>();
        belt.gameObject.AddComponent<Collider>();
        belt.respawn_Point = new GameObject().transform;
        end = new GameObject().AddComponent<Collider>();
        end.transform.position = new Vector3(0, 0, 10);
    }

    void AddPrefab<T>() where T : Card, new()
    {
        GameObject prefab = new GameObject();
        T card = prefab.AddComponent<T>();
        card.cardName = typeof(T).Name;
        card.installTime = 60;
        prefab.AddComponent<DragDrop>();
        prefab.AddComponent<Collider2D>();
        // Registering takes the prefab off the live list, so it gets no frames and Cards() never
        // returns it.
        Resources.Add("Cards", prefab);
    }

    public Card[] Cards() => Object.FindObjectsOfType<Card>();

    public void Frame()
    {
        GameObject.RunFrame();
        Contacts();
        // With the end at z 10, the belt gets OnTriggerEnter on each frame that ends with its z at
        // 10 or more, not just the first.
        if (belt.transform.position.z >= end.transform.position.z)
        {
            belt.gameObject.SendMessage("OnTriggerEnter", end);
        }
    }

    // Cards touch slots only, while their x and y are both within 50 of the slot's.
    void Contacts()
    {
        foreach (Card card in Cards())
        {
            foreach (CPUSlot slot in slots)
            {
                Vector3 a = card.transform.position, b = slot.transform.position;
                bool touches = System.Math.Abs(a.x - b.x) <= 50 && System.Math.Abs(a.y - b.y) <= 50;
                // Add is true only for a new pair and Remove only for a known one, so a message
                // goes out just when contact starts or ends; e.g. a card at (210, 90) against slot
                // 0 differs by 10 and 10, so the first check sends OnTriggerEnter2D and later ones
                // send nothing.
                if (touches ? touching.Add((card, slot)) : touching.Remove((card, slot)))
                {
                    card.gameObject.SendMessage(touches ? "OnTriggerEnter2D" : "OnTriggerExit2D", slot.GetComponent<Collider2D>());
                }
            }
        }
    }

    public void Drag(Card card, float x, float y)
    {
        DragDrop dragDrop = card.GetComponent<DragDrop>();
        Input.mousePosition = new Vector3(x, y);
        dragDrop.OnDrag(new PointerEventData());
        // Checked in between so that OnEndDrag already sees the enter or exit for the new
        // position.
        Contacts();
        dragDrop.OnEndDrag(new PointerEventData());
    }
}
