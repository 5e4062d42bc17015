// Stand-in for the Cinemachine package's virtual camera: it only keeps what it follows.
using UnityEngine;

namespace Cinemachine
{
    public class CinemachineVirtualCamera : Behaviour
    {
        public Transform Follow;
    }
}
