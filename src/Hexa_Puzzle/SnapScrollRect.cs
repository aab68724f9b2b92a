using UnityEngine;

namespace Hexa_Puzzle
{
    /// <summary>
    /// A horizontal scroll of equal pages laid side by side in its content.
    /// </summary>
    public class SnapScrollRect : MonoBehaviour
    {
        public Transform content;
        public float pageWidth = 720;

        public void SetPage(int page)
        {
            content.localPosition = new Vector3(-page * pageWidth, content.localPosition.y, content.localPosition.z);
        }
    }
}
