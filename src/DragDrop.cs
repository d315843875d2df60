using UnityEngine;
using UnityEngine.EventSystems;

public class DragDrop : EventTrigger
{   
    bool drop;
    bool isDragged;
    bool isDropped;
    GameObject dropZone;

    // Start is called before the first frame update
    void Start()
    {
        drop = false;
        isDropped = false;
    }

    // Update is called once per frame
    void Update()
    {
        //auto move left if not being dragged
        if (!isDragged && !isDropped)
        {
            Vector3 pos = gameObject.transform.position;
            // Moves two pixels per frame, so drift speed depends on frame rate.
            pos.x -= 2;
            gameObject.transform.position = pos;
        }
    }

    public override void OnDrag(PointerEventData data)//while card is being dragged
    {
        //card follows the mouse
        if (!isDropped)
        {
            isDragged = true;

            transform.position = Input.mousePosition;
        }
    }

    public override void OnEndDrag(PointerEventData data)
    {
        Debug.Log("boop");

        isDragged = false;

        // Requires the card to have entered a zone first, since dropZone is only set by
        // OnTriggerEnter2D.
        if (drop && dropZone.GetComponent<CPUSlot>().cardScript == null)//drops if overlapping landing zone trigger and there is no script in it
        {
            Debug.Log("drop");

            //snaps card to dropzone position
            gameObject.transform.position = dropZone.transform.position;
            // Once dropped, the card stops drifting and can no longer be dragged.
            isDropped = true;

            //sends card into the slot object
            CPUSlot slotScript = dropZone.GetComponent<CPUSlot>();
            slotScript.cardScript = gameObject.GetComponent<Card>();
            // PlayEffect runs before currentSlot is set; this is safe only while PlayEffect just
            // sets installing and uses the slot argument.
            slotScript.cardScript.PlayEffect(slotScript);
            // Must be set before the install timer runs out, or InstallEffect gets a null slot.
            slotScript.cardScript.currentSlot = slotScript;
        }
    }

    void OnTriggerEnter2D(Collider2D other)//detects if it overlapped a zone
    {
        drop = true;
        Debug.Log("in");
        // Keeps the last zone entered; leaving does not clear it, only drop.
        dropZone = other.gameObject;
    }

    void OnTriggerExit2D(Collider2D other)
    {
        drop = false;
        Debug.Log("out");
    }
}
