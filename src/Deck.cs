using System.Collections.Generic;
using UnityEngine;

public class Deck : MonoBehaviour
{
    public List<GameObject> deckList;
    public GameObject canvas;
    public int timer;
    public int drawSpeed;
    public int timerLimit;

    // Start is called before the first frame update
    void Start()
    {
        // The deck holds whatever prefabs are in the Resources/Cards folder.
        foreach(GameObject card in Resources.LoadAll<GameObject>("Cards"))//adds prefabs to deckList
        {
            deckList.Add(card);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Draw rate is frames × drawSpeed; with a limit of 100 and a speed of 1, a card appears
        // every 101 frames.
        timer += drawSpeed;

        if(timer > timerLimit)
        {
            timer = 0;
            Draw();
        }
    }

    public void Draw()
    {
        // The upper bound is exclusive, so only the first four entries are ever drawn; there must
        // be at least four.
        GameObject card = Instantiate(deckList[Random.Range(0,4)]);

        // False keeps local layout values, then the card is moved to the deck's world position.
        card.transform.SetParent(canvas.transform, false);
        card.transform.position = gameObject.transform.position;
    }
}
