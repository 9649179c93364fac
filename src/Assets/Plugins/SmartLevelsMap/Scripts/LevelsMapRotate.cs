/*
 * Lets the player drag a map vertically with one finger or the left mouse button, keeping its y
 * position from maxPositionY up to 0. Update stores the position in mapPosition each frame and
 * passes both input sources to MoveMap, with _prevPosition shared as the last pointer point.
 * OnEnable and OnDisable restore and save mapPosition.
 */
using UnityEngine;

namespace Assets.Plugins.SmartLevelsMap.Scripts
{
    public class LevelsMapRotate : MonoBehaviour
    {
        /// <summary>
        /// On enable the map is placed 4.3 units above this point.
        /// </summary>
        public Vector3 mapPosition = new Vector3(0, 0, 15);
        /// <summary>
        /// Scales pixel drag into world units, and its sign sets the scroll direction.
        /// </summary>
        public float direct;
        /// <summary>
        /// Lower clamp for y, which only makes sense at or below 0.
        /// </summary>
        public float maxPositionY;

        private Vector2 _prevPosition;

        public void Awake()
        {

        }

        public void Start()
        {

        }

        public void OnEnable()
        {
            transform.position = mapPosition + new Vector3(0, 4.3f, 0);
        }

        public void OnDisable()
        {
            mapPosition = transform.position;
        }

        public void Update()
        {
            mapPosition = transform.position;
            HandleTouchInput();
            HandleMouseInput();
        }

        private void HandleTouchInput()
        {
            if (Input.touchCount == 1)
            {
                var currentTouch = Input.GetTouch(0);
                if (currentTouch.phase == TouchPhase.Began)
                {
                    // A new touch only records its start point, so the first contact never moves
                    // the map.
                    _prevPosition = currentTouch.position;
                }
                else if (currentTouch.phase == TouchPhase.Moved)
                {
                    var curPosition = currentTouch.position;

                    MoveMap(_prevPosition, curPosition);

                    _prevPosition = curPosition;
                }
            }
        }

        private void HandleMouseInput()
        {
            if (Input.GetMouseButtonDown(0))
            {
                // This is set on the press frame, so the held-button branch below moves by zero in
                // that frame.
                _prevPosition = Input.mousePosition;
            }
            if (Input.GetMouseButton(0))
            {
                var curPosition = (Vector2)Input.mousePosition;

                MoveMap(_prevPosition, curPosition);

                _prevPosition = curPosition;
            }
        }
        private void MoveMap(Vector2 prevPosition, Vector2 curPosition)
        {
            // For example, a pointer moving from y 100 to 80 with direct 0.01 gives an offset of
            // 0.2, which moves a map at y -5 to -4.8.
            var yOffset = (prevPosition.y - curPosition.y) * direct;
            var y = transform.position.y + yOffset;
            // A result at or above 0 snaps to y 0 and also resets x, and a result below
            // maxPositionY snaps to that bound. The offset is added only inside the range.
            if (y >= 0)
            {
                transform.position = new Vector3(0, 0, transform.position.z);
            }
            else if (y < maxPositionY)
            {
                transform.position = new Vector3(0, maxPositionY, transform.position.z);
            }
            else
            {
                transform.position += new Vector3(0, yOffset, 0);
            }
        }
    }
}
