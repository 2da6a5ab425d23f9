using UnityEngine;

/// <summary>
/// The game's sprite: a child object whose renderer's material carries the colour, sized by its scale.
/// </summary>
public class ZenritroSprite : MonoBehaviour
{
    public static ZenritroSprite CreateZenritroSprite(string _name, GameObject _parent, Material _material)
    {
        GameObject spriteObject = new GameObject(_name);
        spriteObject.transform.parent = _parent.transform;
        Renderer renderer = spriteObject.AddComponent<Renderer>();
        if (_material != null)
        {
            renderer.material = _material;
        }
        return spriteObject.AddComponent<ZenritroSprite>();
    }

    public void LoadGraphics(float _width, float _height, Color _color)
    {
        transform.localScale = new Vector3(_width, _height, 1f);
        gameObject.renderer.material.color = _color;
    }

    /// <summary>
    /// Turns the sprite about z to point from the first point to the second, plus _angleOffset degrees.
    /// </summary>
    public void Orientate(float _fromX, float _fromY, float _toX, float _toY, float _angleOffset)
    {
        Vector3 angles = transform.localEulerAngles;
        angles.z = Mathf.Atan2(_toY - _fromY, _toX - _fromX) * Mathf.Rad2Deg + _angleOffset;
        transform.localEulerAngles = angles;
    }
}
