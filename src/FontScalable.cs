/*
 * Rescales the object every frame, in edit mode too, by fontScale times 12.8 over the TextMesh
 * font size, so the text's size stays independent of that font size.
 */
using UnityEngine;

[ExecuteInEditMode]
public class FontScalable : MonoBehaviour {
    private TextMesh tetxMesh;
    [Range(0.1f, 6)]
    public float fontScale = 1.0f;
 
    public void update_scalses()
    {
        var s = new Vector3(1, 1, 1) * fontScale;
        var fs = tetxMesh.fontSize;
        // A font size of 0 counts as 12, so the ratio becomes about 1.07.
        fs = (fs == 0) ? (12) : (fs);
        var r = 12.8f / fs;
        transform.localScale = s * r;
    }
 
    void Start()
    {
        tetxMesh = GetComponent<TextMesh>();
        update_scalses();
    }
 
    void Update()
    {
        update_scalses();
    }
}
