using UnityEngine;

/// <summary>
/// 场景中物体的基类
/// </summary>
public class SceneObject : MonoBehaviour {
    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update() {

    }
}
