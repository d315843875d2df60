/*
 * Drives one Scene from standard input: each line is split on spaces, `frames N` runs N frames,
 * `drag C X Y` drags the C-th card in Cards() order to (X, Y), and after every line, recognised or
 * not, the health, each slot, each live card and the belt's z are printed.
 */
using System;
using UnityEngine;

// The start: reads `frames N` and `drag C X Y` from standard input and prints the screen as text.
public class Program
{
    static void Main()
    {
        Scene scene = new Scene();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ');
            // The count is N only for `frames` and 0 otherwise, so other commands run no frame; a
            // missing or non-numeric N throws.
            for (int i = words[0] == "frames" ? int.Parse(words[1]) : 0; i > 0; i--)
            {
                scene.Frame();
            }
            if (words[0] == "drag")
            {
                scene.Drag(scene.Cards()[int.Parse(words[1])], float.Parse(words[2]), float.Parse(words[3]));
            }
            Print(scene);
        }
    }

    static void Print(Scene scene)
    {
        Console.WriteLine("health " + scene.health.healthSlider.value);
        for (int i = 0; i < scene.slots.Length; i++)
        {
            CPUSlot slot = scene.slots[i];
            string card = slot.cardScript == null ? "-" : slot.cardScript.cardName;
            Console.WriteLine($"slot {i} {At(slot)}: repair {slot.repair} cost {slot.cost} card {card}");
        }
        Card[] cards = scene.Cards();
        for (int i = 0; i < cards.Length; i++)
        {
            string installing = cards[i].installing ? $" installing {cards[i].timer}/{cards[i].installTime}" : "";
            Console.WriteLine($"card {i} {cards[i].cardName} {At(cards[i])}{installing}");
        }
        Console.WriteLine("belt " + scene.belt.transform.position.z);
    }

    static string At(Component c) => $"({c.transform.position.x}, {c.transform.position.y})";
}
