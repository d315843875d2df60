using UnityEngine;

public class Card : MonoBehaviour
{
    public string cardName;
    public string onPlay;//whether it heals or whatever it does
    public string inSlot;

    public bool installing;
    public int installTime;
    public int timer;
    public CPUSlot currentSlot;

    // Start is called before the first frame update
    protected virtual void Start()
    {
        
    }

    // Update is called once per frame
    protected virtual void Update()
    {
        // Install time counts frames, not seconds, so it runs faster at higher frame rates.
        if (installing)
        {
            timer++;
            // Strictly greater, so the effect fires after installTime + 1 frames.
            if (timer > installTime)
            {
                installing = false;

                InstallEffect(currentSlot);
                // The card is destroyed after applying its effect, so the slot's cardScript
                // reference becomes null.
                Destroy(gameObject);
            }
            
        }
    }

    public virtual void InSlot(Health healthScript)
    {

    }

    public virtual void PlayEffect(CPUSlot slot)
    {
        
    }
    public virtual void InstallEffect(CPUSlot slot)
    {

    }
}
