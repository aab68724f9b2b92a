using UnityEngine;

namespace Hexa_Puzzle
{
    public class BaseController : MonoBehaviour
    {
        protected virtual void Start()
        {
        }
    }
}
