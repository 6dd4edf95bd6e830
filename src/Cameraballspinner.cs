/*
 * Lets the player aim a named model transform of the part while the part's hull camera module is
 * active. On each update in the flight scene it reads the camera orbit keys, the heading and pitch
 * axes, and right-mouse drag. Heading turns the transform about the part's forward axis and pitch
 * turns it about its own local right axis, both scaled by warp-adjusted frame time. OnStart must
 * run first, because it finds the transform and records the starting rotation that the reset key
 * returns to.
 */
using KSP.UI.Screens;
using System.Linq;
using UnityEngine;
using Expansions.Serenity;

namespace LorriTo
{
    class Cameraballspinner : PartModule
    {
		[KSPField]
		public string ballname = "Cameraball";
		[KSPField]
		public float rotationSpeed = 1f;
		public Quaternion InitialBallAngle;
		public Transform RotorParent;

		public override void OnStart(PartModule.StartState state)
		{
			RotorParent = this.part.FindModelTransform(ballname);
			InitialBallAngle = RotorParent.transform.localRotation;
		}

		public override void OnUpdate()
		{
			if (!HighLogic.LoadedSceneIsFlight)
				return;
			if (this.vessel == null)
				return;
			MuMechModuleHullCamera HullCam = this.part.Modules.OfType<MuMechModuleHullCamera>().FirstOrDefault();
			// Axis values are compared for exact equality, so an analog axis turns the ball only
			// at full deflection.
			if (Input.GetKey(GameSettings.CAMERA_ORBIT_LEFT.primary) || GameSettings.AXIS_CAMERA_HDG.GetAxis() == -1f)
			{
				if (HullCam.camActive)
				{
					RotorParent.transform.RotateAround(part.transform.forward, rotationSpeed * TimeWarp.deltaTime);
				}

			}
			if (Input.GetKey(GameSettings.CAMERA_ORBIT_RIGHT.primary) || GameSettings.AXIS_CAMERA_HDG.GetAxis() == 1f)
			{
				if (HullCam.camActive)
				{
					RotorParent.transform.RotateAround(part.transform.forward, -rotationSpeed * TimeWarp.deltaTime);
				}

			}
			if (Input.GetKey(GameSettings.CAMERA_ORBIT_DOWN.primary) || GameSettings.AXIS_CAMERA_PITCH.GetAxis() == 1f)
			{
				if (HullCam.camActive)
				{
					// Rotate takes degrees, so the rate is scaled by Rad2Deg: with rotationSpeed 1
					// and a 0.02 s frame, the ball turns about 1.15 degrees.
					RotorParent.transform.Rotate(Vector3.right * Mathf.Rad2Deg * rotationSpeed * TimeWarp.deltaTime);
				}
				
			}
			if (Input.GetKey(GameSettings.CAMERA_ORBIT_UP.primary) || GameSettings.AXIS_CAMERA_PITCH.GetAxis() == -1f)
			{
				if (HullCam.camActive)
				{
					RotorParent.transform.Rotate(Vector3.right * Mathf.Rad2Deg * -rotationSpeed * TimeWarp.deltaTime);
				}
				
			}
			if (Input.GetMouseButton(1) && HullCam.camActive)
			{
				print(Input.GetAxis("Mouse X"));
				RotorParent.transform.RotateAround(part.transform.forward, Input.GetAxis("Mouse X") * TimeWarp.deltaTime);
				print(Input.GetAxis("Mouse Y"));
				RotorParent.transform.Rotate(Vector3.right * Input.GetAxis("Mouse Y") * -Mathf.Rad2Deg * TimeWarp.deltaTime);

			}
			if (Input.GetKey(GameSettings.CAMERA_RESET.primary) && HullCam.camActive)
			{
				// Lerp with t = deltaTime × 5 closes a fixed fraction of the remaining gap each
				// frame, for example 10% at 0.02 s, so the ball eases toward its start pose
				// instead of snapping to it.
				RotorParent.transform.localRotation = Quaternion.Lerp(RotorParent.transform.localRotation, InitialBallAngle, Time.deltaTime * 5);
			}
		}
	}
}
