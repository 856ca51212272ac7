using UnityEngine;

/// <summary>
/// Moves opposite the camera's x motion scaled by parallaxScale: camera +2 with scale 0.5 gives a
/// target -1. Lerp clamps smoothing * deltaTime at 1, so larger values snap.
/// </summary>
public class ParallaxByScale : MonoBehaviour {
    public float parallaxScale; // 推定移動距離に対しての背景の移動量係数
    public float smoothing; // 移動への追従度合い
    Transform cam; // カメラの位置
    Vector3 previousCamPos; // 前フレーム時のカメラの位置

    private void Awake()
    {
        // カメラを参照
        cam = Camera.main.transform;
    }

    // Use this for initialization
    void Start()
    {
        // 基準を取得
        previousCamPos = cam.position;
    }

    // Update is called once per frame
    void Update()
    {
        // parallaxScaleが括約数になっているので視差をつけることができる
        float parallax = (previousCamPos.x - cam.position.x) * parallaxScale;

        // 背景の位置を求める
        float backgroundTargetPosX = transform.position.x + parallax;

        // 求めた位置
        Vector3 backgroundTargetPos = new Vector3(backgroundTargetPosX, transform.position.y, transform.position.z);

        // ある地点から、ある地点まで直線的に移動させる
        transform.position = Vector3.Lerp(transform.position, backgroundTargetPos, smoothing * Time.deltaTime);

        // 前フレーム時のカメラの位置を更新
        previousCamPos = cam.position;
    }
}
