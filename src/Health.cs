using UnityEngine;
using UnityEngine.UI;

public class Health : MonoBehaviour
{
    int health = 6000;
    int timer;
    public int damRate;
    public Slider healthSlider;
    

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Damage is per frame; after every 501 frames damRate grows by one, so loss accelerates.
        health -= damRate;
        timer++;

        if (timer > 500)
        {
            damRate ++;
            timer = 0;
        }

        healthSlider.value = health;
    }

    public void Heal(int healAmount)
    {
        // Health has no upper cap, so heals can push it past the slider's maximum.
        health += healAmount;
    }

}
