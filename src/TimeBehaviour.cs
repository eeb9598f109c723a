using UnityEngine;

public class TimeBehaviour : MonoBehaviour{
	private Rigidbody r;
	private float _localTimeScale = 1f;
	public float localTimeScale{
		set{
			if(r == null) r = GetComponent<Rigidbody>();
			if(r != null){
				// This is the ratio of new to old scale, 0 taken as 0.0001 so a pause can be undone.
				// Going from 1 to 0.5 halves velocity and drag and doubles mass.
				float timeScaleRatio = System.Math.Max(value, 0.0001f) / System.Math.Max(_localTimeScale, 0.0001f);
				r.angularDrag *= timeScaleRatio;
				r.drag *= timeScaleRatio;
				r.mass /= timeScaleRatio;
				r.velocity *= timeScaleRatio;
				r.angularVelocity *= timeScaleRatio;
			}
			_localTimeScale = value;
		}
		get{ return _localTimeScale; }
	}
	public float localDeltaTime{
		get{ return Time.deltaTime *_localTimeScale; }
	}
	void FixedUpdate(){
        Debug.Log("fixed.update");
		// Net gravity becomes gravity times scale squared, so 0.5 gives a quarter of normal
		// gravity.
		if(r != null) r.AddForce( -Physics.gravity + Physics.gravity*(_localTimeScale *_localTimeScale), ForceMode.Acceleration);
	}
}
