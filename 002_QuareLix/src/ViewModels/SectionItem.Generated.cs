/*
 * SectionItem's 23 bindable properties, lettered A to L and P to Z: 18 strings, two nullable bools
 * (J and S) and three nullable doubles (A, C and P). Each property reads its protected backing
 * field and writes through SetValueRefresh, passing the field by reference and the value inside a
 * lambda. Section derives from SectionItem, so a Section carries these properties alongside its
 * own AA to AZ.
 */
using QuareLix.ViewModels.MainTab;

namespace QuareLix.ViewModels
{
	/// <summary>
	/// Declares no members; it is the element type of Section's _repeaterEntries list.
	/// </summary>
	public interface ISectionItem { }
	public partial class SectionItem : ChangeSetEntryExt
    {
		/// <summary>
		/// Every field defaults to null, so an unset number reads as null rather than 0.
		/// </summary>
		protected double? _A;
		protected string _B;
		protected double? _C;
		protected string _D;
		protected string _E;
		protected string _F;
		protected string _G;
		protected string _H;
		protected string _I;
		/// <summary>
		/// J and S are the only three-state flags here: null, true or false.
		/// </summary>
		protected bool? _J;
		protected string _K;
		protected string _L;
		protected double? _P;
		protected string _Q;
		protected string _R;
		protected bool? _S;
		protected string _T;
		protected string _U;
		protected string _V;
		protected string _W;
		protected string _X;
		protected string _Y;
		protected string _Z;


		#region A

		public double? A {
			get => _A;
			// SetValueRefresh gets a ref to _A, so it decides whether the field changes; the
			// getter just returns _A.
			set => this.SetValueRefresh(ref _A, () => value);
		}

		#endregion

		#region B

		public string B {
			get => _B;
			set => this.SetValueRefresh(ref _B, () => value);
		}

		#endregion

		#region C

		public double? C {
			get => _C;
			set => this.SetValueRefresh(ref _C, () => value);
		}

		#endregion

		#region D

		public string D {
			get => _D;
			set => this.SetValueRefresh(ref _D, () => value);
		}

		#endregion

		#region E

		public string E {
			get => _E;
			set => this.SetValueRefresh(ref _E, () => value);
		}

		#endregion

		#region F

		public string F {
			get => _F;
			set => this.SetValueRefresh(ref _F, () => value);
		}

		#endregion

		#region G

		public string G {
			get => _G;
			set => this.SetValueRefresh(ref _G, () => value);
		}

		#endregion

		#region H

		public string H {
			get => _H;
			set => this.SetValueRefresh(ref _H, () => value);
		}

		#endregion

		#region I

		public string I {
			get => _I;
			set => this.SetValueRefresh(ref _I, () => value);
		}

		#endregion

		#region J

		public bool? J {
			get => _J;
			set => this.SetValueRefresh(ref _J, () => value);
		}

		#endregion

		#region K

		public string K {
			get => _K;
			set => this.SetValueRefresh(ref _K, () => value);
		}

		#endregion

		#region L

		public string L {
			get => _L;
			set => this.SetValueRefresh(ref _L, () => value);
		}

		#endregion

		#region P

		/// <summary>
		/// P follows L directly; this file has no M, N or O property.
		/// </summary>
		public double? P {
			get => _P;
			set => this.SetValueRefresh(ref _P, () => value);
		}

		#endregion

		#region Q

		public string Q {
			get => _Q;
			set => this.SetValueRefresh(ref _Q, () => value);
		}

		#endregion

		#region R

		public string R {
			get => _R;
			set => this.SetValueRefresh(ref _R, () => value);
		}

		#endregion

		#region S

		public bool? S {
			get => _S;
			set => this.SetValueRefresh(ref _S, () => value);
		}

		#endregion

		#region T

		public string T {
			get => _T;
			set => this.SetValueRefresh(ref _T, () => value);
		}

		#endregion

		#region U

		public string U {
			get => _U;
			set => this.SetValueRefresh(ref _U, () => value);
		}

		#endregion

		#region V

		public string V {
			get => _V;
			set => this.SetValueRefresh(ref _V, () => value);
		}

		#endregion

		#region W

		public string W {
			get => _W;
			set => this.SetValueRefresh(ref _W, () => value);
		}

		#endregion

		#region X

		public string X {
			get => _X;
			set => this.SetValueRefresh(ref _X, () => value);
		}

		#endregion

		#region Y

		public string Y {
			get => _Y;
			set => this.SetValueRefresh(ref _Y, () => value);
		}

		#endregion

		#region Z

		public string Z {
			get => _Z;
			// Uses the same write path as every property above; a new letter is added as a field
			// plus a region like this one.
			set => this.SetValueRefresh(ref _Z, () => value);
		}

		#endregion
    }
}
