using UnityEngine;

public class CPUSlot : MonoBehaviour
{
    public int repair;
    public int cost;
    public Card cardScript;
    public Health healthScript;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        //update for every card in CPUSlot
        if(cardScript != null)
        {
            // Runs before healing, so card effects this frame happen before this frame's repair.
            cardScript.InSlot(healthScript);
        }

        //heal once per tick
        healthScript.Heal(repair);
    }
}
