/*
 * Moves an icon along a Spine path animation. Reload loads the skeleton into the graph, aims and
 * scales the node from start to end, and starts the named animation. Each frame, OnUpdate copies
 * the tracked bone's position onto obj until the animation time runs out, then sets isDone so the
 * owner can collect the node.
 */
using UnityEngine;
using FairyGUI;

namespace CommonUI
{
	public class ObjectLocusNode : GComponent
	{
		/// <summary>
		/// Path length the animation covers at scale 1; Reload divides the actual distance by this
		/// value.
		/// </summary>
		private const float distance = 1800f;
		public ObjectNode obj;
		public bool isDone;
		
		private Spine.Unity.SkeletonAnimation _locusSa;
		
		private float _delay;
		private float _currentDelay;
		
		private Spine.Bone _locusBone;
		
		public float delay
		{
			get
			{
				return _delay;
			}
		}
		public GGraph graph;
		
		public const string URL = "ui://qplaitbvnge3taha";
		
		public ObjectLocusNode()
		{
			
		}
		
		public override void ConstructFromResource()
		{
			base.ConstructFromResource();
			Awake();
		}
		
		private void Awake()
		{
			_locusSa = Spine.Unity.SkeletonAnimation_Init.getSkeletonAnimationGGraph("locus1", 1f, graph, false);
			
			_locusBone = _locusSa.Skeleton.FindBone("locus1");
		}

		public override void Dispose()
		{
			OnDestroy();
			base.Dispose();
		}

		private void OnDestroy()
		{
			graph.SetNativeObject(null);
			graph = null;
		}

		public float Reload(Vector2 startPos, Vector2 endPos, string animationName, string locusName = null)
		{
			
			if (locusName == null)
			{
				locusName = "locus1";
			}
			_locusSa = Spine.Unity.SkeletonAnimation_Init.getSkeletonAnimationGGraph(locusName, 1f, graph, false);
			_locusBone = _locusSa.Skeleton.FindBone("locus1");

			_currentDelay = 0f;
			isDone = false;
			Vector2 dir = endPos - startPos;
			// Rotation comes from the angle to the up vector: dir (100,0) gives 90, dir (0,100)
			// gives -180, and dir (0,-100) gives 0.
			float angle = Vector2.Angle(dir, Vector2.up);
			if (dir.x > 0f)
			{
				rotation = 180f - angle;
			}
			else
			{
				rotation = -(180f - angle);
			}
			float dis = Vector2.Distance(startPos, endPos);
			// A 900-unit trip gives a scale of 0.5 on both axes.
			SetScale(dis / distance, dis / distance);
			xy = startPos;
			_delay = _locusSa.setAnimation(animationName, false, 0, 0f);
			// Adds two frames of slack past the value returned by setAnimation before isDone
			// flips.
			_delay += UnityEngine.Time.deltaTime * 2f;
			return _delay;
		}

		protected override void OnUpdate()
		{
			base.OnUpdate();
			if (isDone) return;
			// The bone position passes through both conversion helpers before it is assigned to
			// obj.xy.
			Vector3 v = new Vector3(_locusBone.WorldX, _locusBone.WorldY);
			v = GameObjectConvert.convertToWorldSpace(_locusSa, v);
			v = FairyGUIConvert.convertToNodeSpace(this.obj, v);
			obj.xy = v;
			
			
			_currentDelay = _currentDelay + Time.deltaTime;
			if (_currentDelay >= _delay)
			{
				isDone = true;
			}
		}

		/// <summary>
		/// Clears obj and the timer so a pooled node holds no reference to the released icon.
		/// </summary>
		public void Stop()
		{
			_currentDelay = 0f;
			obj = null;
			isDone = false;
		}
		
		public static new ObjectLocusNode CreateInstance()
		{
			return (ObjectLocusNode)UIPackage.CreateObject("CommonUI", "ObjectLocusNode");
		}
		
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			graph = (GGraph)this.GetChildAt(0);
		}
	}
}
