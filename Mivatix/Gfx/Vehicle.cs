/*
 * Draws a vehicle as a shaded wedge tilted by roll and pitch, plus an optional pursuit-point
 * cross, navigation vector and bounding circle. The VNP getter places a point ahead of the vehicle
 * along its yaw and caches it in _VNP. ComputeNaV reads that cached point, so VNP must be read
 * before ComputeNaV for the current pose. SteeringAngle and SteeringError then report what
 * ComputeNaV stored, and Draw shows the last navigation vector.
 */
using System;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace Mivatix.Gfx
{
	public class Vehicle: Object3D
	{
		/// <summary>
		/// The VNP cross starts hidden; the circle and navigation vector start shown.
		/// </summary>
		private bool _hideVNP = true;		
		private bool _hideBoundingCircle;
		private bool _hideNavVector;
		
		private float _VNP_Distance = 1;
		
		private Vector _NaV;
		private float _steeringAngle;
		private float _steeringError;
		
		private Circle _glBoundingCircle = new Circle(1);
		private Circle _glTNP = new Circle(.25f);
		private Cross _glVNP = new Cross(.5f);
		
		private Vector _VNP = new Vector();
		
		public Vehicle()
		{
			_glBoundingCircle.SetColor(0,64,128);
			_glBoundingCircle.LineWidth = 3.5f;
			_glVNP.LineWidth =3f;
			
			_glTNP.SetColor(255,0,0);
			_glTNP.LineWidth =3f;
		}
		
		public bool HideVNP
		{
			set{ _hideVNP = value;}
		}

		public bool HideCircle
		{
			set{ _hideBoundingCircle = value;}
		}

		public bool HideNavVector
		{
			set{_hideNavVector = value;}
		}

		public float TranslationDistanceVNP
		{
			set { 
				// Distances below 1 are raised to 1, so 0.5 becomes 1.
				if (value<1)
					value =1;
				_VNP_Distance = value;	
			}
		}

		/// <summary>
		/// Get the virtual pursuit point location
		/// </summary>
		public Location VNP
		{
			get{ 
				// Yaw in degrees becomes radians; x uses sine and y cosine, so yaw 0 points along
				// +y. For yaw 90 and distance 2 from (0,0), VNP is (2,0).
				float heading = (float)(this.Orientation.Yaw * Math.PI/180);

				_VNP.x = this.Location.x + (float)Math.Sin(heading) * _VNP_Distance;
				_VNP.y = this.Location.y + (float)Math.Cos(heading) * _VNP_Distance;


			return new Location(_VNP.x,_VNP.y,_VNP.z);
			}
		
		}

		/// <summary>
		/// Get current steering angle in degrees
		/// </summary>
		public float SteeringAngle
		{
			get{
				// Stored in radians by ComputeNaV and converted here, so π/2 reads as 90.
				return (float)(_steeringAngle * 180/Math.PI);
			}
		}

		/// <summary>
		/// Get current steering error in meters
		/// </summary>
		public float SteeringError
		{
			get
			{
				// The error takes the opposite sign of the angle: a non-negative angle gives a
				// non-positive error.
				if (_steeringAngle >= 0)
					return -_steeringError;
				else
					return _steeringError;
			}
		}
		
		/// <summary>
		/// Computes navigation vector given a Target Navigation Point
		/// </summary>
		/// <param name="TNP"></param>
		public void ComputeNaV(Location TNP)
		{
			// Uses _VNP as last set by the VNP getter; without reading VNP first, this works from
			// a stale point.
			Vector first = _VNP - Location; //vector from antenna to VNP

			Vector second = TNP - _VNP; //vector from VNP to TNP

			// first plus second adds up to TNP minus Location, the vector from the vehicle to the
			// target.
			_NaV = first + second;

			_steeringError = second.Length;			
			// Wraps the difference into the range -π to π; 3.5 rad becomes about -2.78.
			_steeringAngle = first.Angle - _NaV.Angle;

			if (_steeringAngle < -Math.PI)
				_steeringAngle += (float)(Math.PI * 2);
			if (_steeringAngle > Math.PI)
				_steeringAngle -= (float)(Math.PI * 2);			
		}
		
		public override void Draw()
		{
			Blend();
			// The push and pop confine roll and pitch to the hull; the markers drawn after
			// PopMatrix are not tilted.
			GL.PushMatrix();
			GL.Rotate(Orientation.Roll,0,1,0);
			GL.Rotate(Orientation.Pitch,1,0,0);

			if (IsWireframe)
				GL.Begin(PrimitiveType.LineLoop);
			else
				GL.Begin(PrimitiveType.Triangles);

			//draw front side of Vehicle				
			GL.Color4(Red, Green, Blue, Alpha);
			// All four triangles use (0,1,0) or the points below it; faces are scaled by 1, 0.4,
			// 0.3 and 0.5 so each side shades differently.
			GL.Vertex3(0f, 1f, 0f);
			GL.Vertex3(0f, -0.33f, 0.33f);
			GL.Vertex3(0.7f, -0.7f, 0f);
			
			//draw left side of Vehicle
			GL.Color4(Red * 0.4f, 
			          Green * 0.4f, Blue * 0.4f,
			          Alpha);
			
			GL.Vertex3(0f, 1f, 0f);			
			GL.Vertex3(-0.7f, -0.7f, 0f);
			GL.Vertex3(0f, -0.33f, 0.33f);

			//draw left bottom side of Vehicle
			GL.Color4(Red * 0.3f,
			          Green * 0.3f, Blue * 0.3f, Alpha);
			GL.Vertex3(0f, -0.33f, 0.33f);			
			GL.Vertex3(0f, -0.33f, 0f);
			GL.Vertex3(0.7f, -0.7f, 0f);

			//draw right bottom side of Vehicle
			GL.Color4(Red * 0.5f, Green * 0.5f, Blue * 0.5f,
			          Alpha);
			GL.Vertex3(0f, -0.33f, 0.33f);
			GL.Vertex3(-0.7f, -0.7f, 0f);
			GL.Vertex3(0f, -0.33f, 0f);

			GL.End();
			
			if (IsWireframe)
				GL.LineWidth(1);
			
			GL.PopMatrix();
			
			
			if (!_hideVNP)
				DrawVNP();

			
			if (!_hideNavVector)
				DrawNavVector();
			
			if (!_hideBoundingCircle)
				DrawCircle();
		}

		private void DrawVNP()
		{
		
			// Each marker is drawn at the vehicle's Transparency plus 10.
			_glVNP.Transparency = this.Transparency+10;
			// The 0..1 channels are scaled back to 0..255 before the cast.
			_glVNP.SetColor((int)(Red*255),(int)(Green*255),(int)(Blue*255));
			GL.PushMatrix(); 
			// The cross is drawn _VNP_Distance along local +y.
			GL.Translate(0,_VNP_Distance,0);

			_glVNP.Draw();

			GL.PopMatrix();

		}
		
		private void DrawCircle()
		{
			_glBoundingCircle.Transparency =Transparency + 10;
			_glBoundingCircle.Draw();
		}
		
		private void DrawNavVector()
		{			
			GL.PushMatrix();
			
			// Rotates by yaw, then draws _NaV from the origin to its tip and moves the TNP circle
			// to that tip.
			GL.Rotate(Orientation.Yaw,0,0,1);
			
			GL.Begin(PrimitiveType.Lines);
			GL.Vertex3(0,0,0);
			GL.Vertex3(_NaV.x,_NaV.y,0);			
			GL.End();
			
			_glTNP.Transparency = Transparency+ 10;
		
			GL.Translate(_NaV.x,_NaV.y,0);
			_glTNP.Draw();
			
			GL.PopMatrix();
		}

		protected override double ComputeVolume()
		{
			return 0;
		}
	}
	
}
