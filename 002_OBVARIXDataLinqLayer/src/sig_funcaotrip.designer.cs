#pragma warning disable 1591

namespace OBVARIX.DataLinqLayer
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_funcaotrip")]
	public class sig_funcaotrip : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _codfuncaotrip;

		private string _descrfuncaotrip;

		private EntitySet<sig_tripfuncaotrip> _sig_tripfuncaotrips;

		public sig_funcaotrip()
		{
			this._sig_tripfuncaotrips = new EntitySet<sig_tripfuncaotrip>(new Action<sig_tripfuncaotrip>(this.attach_sig_tripfuncaotrips), new Action<sig_tripfuncaotrip>(this.detach_sig_tripfuncaotrips));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codfuncaotrip", DbType="Char(4) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string codfuncaotrip
		{
			get
			{
				return this._codfuncaotrip;
			}
			set
			{
				if ((this._codfuncaotrip != value))
				{
					this.SendPropertyChanging();
					this._codfuncaotrip = value;
					this.SendPropertyChanged("codfuncaotrip");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descrfuncaotrip", DbType="VarChar(40) NOT NULL", CanBeNull=false)]
		public string descrfuncaotrip
		{
			get
			{
				return this._descrfuncaotrip;
			}
			set
			{
				if ((this._descrfuncaotrip != value))
				{
					this.SendPropertyChanging();
					this._descrfuncaotrip = value;
					this.SendPropertyChanged("descrfuncaotrip");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_funcaotrip_sig_tripfuncaotrip", Storage="_sig_tripfuncaotrips", ThisKey="codfuncaotrip", OtherKey="codfuncaotrip")]
		public EntitySet<sig_tripfuncaotrip> sig_tripfuncaotrips
		{
			get
			{
				return this._sig_tripfuncaotrips;
			}
			set
			{
				this._sig_tripfuncaotrips.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_sig_tripfuncaotrips(sig_tripfuncaotrip entity)
		{
			this.SendPropertyChanging();
			entity.sig_funcaotrip = this;
		}
		
		private void detach_sig_tripfuncaotrips(sig_tripfuncaotrip entity)
		{
			this.SendPropertyChanging();
			entity.sig_funcaotrip = null;
		}
	}
}
#pragma warning restore 1591
