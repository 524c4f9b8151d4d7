using UnityEngine;

public class LSERIES_ACTIVATOR : MonoBehaviour
{
    masterkey key;
    masterkey1 key1;
    masterkey2 key2;
    // Start is called before the first frame update
    void Start()
    {
        key = FindObjectOfType<masterkey>();
        key1 = FindObjectOfType<masterkey1>();
        key2 = FindObjectOfType<masterkey2>();
    }

    // Update is called once per frame
    void Update()
    {
        // Called every frame on all three keys. Each must exist in the scene.
        key._masterkey();
        key1._masterkey();
        key2._masterkey();
    }
}
