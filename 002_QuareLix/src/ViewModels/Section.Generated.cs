/*
 * Section's 26 bindable properties, AA to AZ, each backed by a protected field of the same name
 * with an underscore: 17 strings, six nullable bools and three nullable doubles. Every getter
 * reads its field directly. Every setter passes the field by reference to SetValueRefresh, with
 * the new value wrapped in a lambda. The file also declares SectionHandler, the callback type that
 * Section.BindSectionHandler invokes with its section list.
 */
using System.Collections.Generic;
using QuareLix.ViewModels.MainTab;

namespace QuareLix.ViewModels
{
	/// <summary>
	/// The handler receives the List itself, so any changes a handler makes to it are seen by the
	/// Section.
	/// </summary>
	public delegate void SectionHandler(List<Section> entries);
	public partial class Section
	{
		/// <summary>
		/// All fields start as null, so a new Section reports null from every property until a
		/// setter stores a value.
		/// </summary>
		protected string _AA;
		/// <summary>
		/// Nullable bools keep an unset null apart from false.
		/// </summary>
		protected bool? _AB;
		/// <summary>
		/// Here too, null stays distinct from 0.0.
		/// </summary>
		protected double? _AC;
		protected string _AD;
		protected string _AE;
		protected string _AF;
		protected string _AG;
		protected string _AH;
		protected string _AI;
		protected bool? _AJ;
		protected string _AK;
		protected string _AL;
		protected bool? _AM;
		protected string _AN;
		protected string _AO;
		protected bool? _AP;
		protected string _AQ;
		protected double? _AR;
		protected string _AS;
		protected bool? _AT;
		protected string _AU;
		protected string _AV;
		protected double? _AW;
		protected string _AX;
		protected bool? _AY;
		protected string _AZ;



		#region AA

		public string AA {
			get => _AA;
			// Passing ref lets SetValueRefresh write _AA, and the lambda defers reading value
			// until that call.
			set => this.SetValueRefresh(ref _AA, () => value);
		}

		#endregion

		#region AB

		public bool? AB {
			get => _AB;
			set => this.SetValueRefresh(ref _AB, () => value);
		}

		#endregion

		#region AC

		/// <summary>
		/// In C#, lifted comparisons against a null AC, such as AC &gt; 0, come out false.
		/// </summary>
		public double? AC {
			get => _AC;
			set => this.SetValueRefresh(ref _AC, () => value);
		}

		#endregion

		#region AD

		public string AD {
			get => _AD;
			set => this.SetValueRefresh(ref _AD, () => value);
		}

		#endregion

		#region AE

		public string AE {
			get => _AE;
			set => this.SetValueRefresh(ref _AE, () => value);
		}

		#endregion

		#region AF

		public string AF {
			get => _AF;
			set => this.SetValueRefresh(ref _AF, () => value);
		}

		#endregion

		#region AG

		public string AG {
			get => _AG;
			set => this.SetValueRefresh(ref _AG, () => value);
		}

		#endregion

		#region AH

		public string AH {
			get => _AH;
			set => this.SetValueRefresh(ref _AH, () => value);
		}

		#endregion

		#region AI

		public string AI {
			get => _AI;
			set => this.SetValueRefresh(ref _AI, () => value);
		}

		#endregion

		#region AJ

		public bool? AJ {
			get => _AJ;
			set => this.SetValueRefresh(ref _AJ, () => value);
		}

		#endregion

		#region AK

		public string AK {
			get => _AK;
			set => this.SetValueRefresh(ref _AK, () => value);
		}

		#endregion

		#region AL

		public string AL {
			get => _AL;
			set => this.SetValueRefresh(ref _AL, () => value);
		}

		#endregion

		#region AM

		public bool? AM {
			get => _AM;
			set => this.SetValueRefresh(ref _AM, () => value);
		}

		#endregion

		#region AN

		public string AN {
			get => _AN;
			set => this.SetValueRefresh(ref _AN, () => value);
		}

		#endregion

		#region AO

		public string AO {
			get => _AO;
			set => this.SetValueRefresh(ref _AO, () => value);
		}

		#endregion

		#region AP

		public bool? AP {
			get => _AP;
			set => this.SetValueRefresh(ref _AP, () => value);
		}

		#endregion

		#region AQ

		public string AQ {
			get => _AQ;
			set => this.SetValueRefresh(ref _AQ, () => value);
		}

		#endregion

		#region AR

		public double? AR {
			get => _AR;
			set => this.SetValueRefresh(ref _AR, () => value);
		}

		#endregion

		#region AS

		public string AS {
			get => _AS;
			set => this.SetValueRefresh(ref _AS, () => value);
		}

		#endregion

		#region AT

		public bool? AT {
			get => _AT;
			set => this.SetValueRefresh(ref _AT, () => value);
		}

		#endregion

		#region AU

		public string AU {
			get => _AU;
			set => this.SetValueRefresh(ref _AU, () => value);
		}

		#endregion

		#region AV

		public string AV {
			get => _AV;
			set => this.SetValueRefresh(ref _AV, () => value);
		}

		#endregion

		#region AW

		/// <summary>
		/// Reading AW right after a set returns the stored _AW, so it matches the assigned value
		/// only if SetValueRefresh wrote it.
		/// </summary>
		public double? AW {
			get => _AW;
			set => this.SetValueRefresh(ref _AW, () => value);
		}

		#endregion

		#region AX

		public string AX {
			get => _AX;
			set => this.SetValueRefresh(ref _AX, () => value);
		}

		#endregion

		#region AY

		public bool? AY {
			get => _AY;
			set => this.SetValueRefresh(ref _AY, () => value);
		}

		#endregion

		#region AZ

		/// <summary>
		/// Last property of the pattern; a new property needs its field above and a region shaped
		/// like this one.
		/// </summary>
		public string AZ {
			get => _AZ;
			set => this.SetValueRefresh(ref _AZ, () => value);
		}

		#endregion
    }
}
