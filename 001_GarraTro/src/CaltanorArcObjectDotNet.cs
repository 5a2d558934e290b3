using System;

namespace GarraTro{
	/// <summary>
	/// Repräsentiert ein Kreisbogenobjekt.
	/// </summary>
	public class CaltanorArcObjectDotNet : CaltanorGeoObjectDotNet{
		
		/// <summary>
		/// Native CaltanorArvObject
		/// </summary>
		internal unsafe CaltanorArcObject* m_NativeCaltanorArcObject;

		/// <summary>
		/// Gibt an, ob das native Objet von außerhalb der Klasse referenziert wurde.
		/// </summary>
		private bool m_NativeObjectIsReferenced = false;


		/// <summary>
		/// Initializes a new instance of the <see cref="CaltanorArcObjectDotNet"/> class.
		/// <b>Achtung:</b> Bei dieser Methode werden nur Zeiger eines natives Objektes übergeben.
		/// Das Objekt wird außerhalb der Klasse angelegt und nicht mit dem GarbageCollector
		/// freigegeben.
		/// </summary>
		/// <param name="nativeArcObject">Zeiger auf native klasse</param>
		public unsafe CaltanorArcObjectDotNet(CaltanorArcObject* nativeArcObject){
			try{
				//CaltanorGeoObject-Member
				m_NativeCaltanorArcObject = nativeArcObject;
				m_NativeObjectIsReferenced = true;
				this.InitGeoObject((CaltanorGeoObject*) nativeArcObject);
			}catch{ 
				base.Dispose(true); 
				throw; 
			}
		}

		/// <summary>
		/// Initialisiert ein neue Insteanz von <see cref="CaltanorArcObjectDotNet"/>.
		/// Bei dieser Variante wird ein natives Objekt angelegt.
		/// </summary>
		public unsafe CaltanorArcObjectDotNet() {
			try{
				//Objekt anlegen und initialisieren
				CaltanorArcObject* newObject = (CaltanorArcObject*) CaltanorInterfaceBase.@new(752u);
				CaltanorArcObject* constructedObject;
				try{
					constructedObject = (newObject != null) ? CaltanorInterfaceBase.aem(newObject) : null;
				}catch{
					CaltanorInterfaceBase.delete(newObject);
					throw;
				}
				m_NativeCaltanorArcObject = constructedObject;
				m_NativeObjectIsReferenced = false;
				//Interne Schnittstelle initialisieren
				this.InitGeoObject((CaltanorGeoObject*) this.m_NativeCaltanorArcObject);
			}catch{
				base.Dispose(true);
				throw;
			}//try
		}

		/// <summary>
		/// Gibt das native Objekt frei.
		/// </summary>
		private void ReleaseNativeObject() {
			ReleaseUnmanagedMemory();
		}

		private unsafe void ReleaseUnmanagedMemory()
		{
			if (!m_NativeObjectIsReferenced){		
				CaltanorArcObject* tmpPtr = this.m_NativeCaltanorArcObject;	
				if(tmpPtr != null){
					//Objekt deinitialisieren freigeben
					CaltanorInterfaceBase.aen(tmpPtr);
					CaltanorInterfaceBase.delete(tmpPtr);
					tmpPtr = null;
				}
			}
			this.m_NativeCaltanorArcObject = null;
			//Genrische Schnittstelle auch auf null setzen
			base.m_NativeCaltanorGeoObject = null;
		}
		
		/// <summary>
		/// Genauigkeit der Kreisapproximation.
		/// </summary>
		public unsafe float ArcPrecision {
			get{
				return m_NativeCaltanorArcObject->m_CircleApproximationAccuracy;	
			}
			set{
				m_NativeCaltanorArcObject->m_CircleApproximationAccuracy = value;
			}
		}

		/// <summary>
		/// Minimale Anzahl der Segmente der Kreisapproximation.
		/// </summary>
		public unsafe int ArcPrecisionMin {
			get{
				return m_NativeCaltanorArcObject->m_MinSegmentCount;	
			}
			set{
				m_NativeCaltanorArcObject->m_MinSegmentCount = value;
			}
		}

		/// <summary>
		/// X-Koordinate des Kreismittelpunkts.
		/// </summary>
		public unsafe double CX {
			get{
				return CaltanorInterfaceBase.aeo(m_NativeCaltanorArcObject);
			}			
		}

		/// <summary>
		/// Y-Koordinate des Kreismittelpunkts.
		/// </summary>
		public unsafe double CY {
			get{
				return CaltanorInterfaceBase.aep(m_NativeCaltanorArcObject);
			}			
		}

		/// <summary>
		/// Z-Koordinate des Kreismittelpunkts.
		/// </summary>
		public unsafe double CZ {
			get{
				return CaltanorInterfaceBase.aeq(m_NativeCaltanorArcObject);
			}			
		}

		/// <summary>
		/// Radius des Kreisbogens.
		/// </summary>
		public unsafe double Radius {
			get{
				return CaltanorInterfaceBase.aer(m_NativeCaltanorArcObject);
			}			
		}

		/// <summary>
		/// Startwinkel des Kreisbogens.
		/// </summary>
		public unsafe double SA {
			get{
				return CaltanorInterfaceBase.aes(m_NativeCaltanorArcObject);
			}			
		}

		/// <summary>
		/// Endwinkel des Kreisbogens.
		/// </summary>
		public unsafe double EA {
			get{
				return CaltanorInterfaceBase.aet(m_NativeCaltanorArcObject);
			}			
		}

		/// <summary>
		/// Korrigierter Startwinkel des Kreisbogens.
		/// </summary>
		public unsafe double SACorrected {
			get{
				return CaltanorInterfaceBase.aeu(m_NativeCaltanorArcObject);
			}			
		}

		/// <summary>
		/// Korrigierter Endwinkel des Kreisbogens.
		/// </summary>
		public unsafe double EACorrected {
			get{
				return CaltanorInterfaceBase.aev(m_NativeCaltanorArcObject);
			}			
		}

		/// <summary>
		/// Gibt an, ob der Kreisbogen gespiegelt ist.
		/// </summary>
		public unsafe bool Mirrored {
			get{
				return CaltanorInterfaceBase.afe(m_NativeCaltanorArcObject);
			}			
		}

		/// <summary>
		/// Gibt an, ob es sich um einen Vollkreis handelt.
		/// </summary>
		public unsafe bool IsCircle {
			get{
				return CaltanorInterfaceBase.aff(m_NativeCaltanorArcObject);
			}			
		}

		/// <summary>
		/// Transformationsmatrix des lokalen Koordinatensystems.
		/// </summary>
		public unsafe Matrix44DotNet LocalCsTransMatrix {
			get{
				double* pMatrix = CaltanorInterfaceBase.afg(this.m_NativeCaltanorArcObject);
				Matrix44DotNet result = new Matrix44DotNet();
				for (int row = 0; row<4; row++){
					for (int col = 0; col<4; col++){
						result.Values[row,col] = *pMatrix;
						pMatrix += 1;
					}//for
				}//for
				return result;
			}			
		}//LocalCsTransMatrix

		/// <summary>
		///Unterroutine von CCaltanorCircleMethods::Definition3Points und CCaltanorCircleMethods::Definition
		///</summary>
		public unsafe int SetBoundary() {
			return CaltanorInterfaceBase.afh(m_NativeCaltanorArcObject);
		}

		/// <summary>
		/// Direktinitialisierung des Kreises. Er wird an der gerade im KO-System eingestellten
		/// Position erzeugt und bekommt die zugeordneten KO-Systemparameter.
		///</summary>
		public unsafe int SetArcDirect(double cx, double cy, double cz, double rad, double sa, double ea) {
			return CaltanorInterfaceBase.afi(m_NativeCaltanorArcObject, cx, cy, cz, rad, sa, ea);
		}

		/// <summary>
		/// Diese Funktion transformiert das Kreisbogenobjekt zwischen zwei Coordinaten Systemen.
		/// </summary>
		/// <param name="cs">Koordinatensystem</param>
		/// <param name="result">Objekt auf welches das Ergebnis geschrieben soll
		/// (Kann == this sein).</param>
		/// <param name="dir">Richtung der Transformation</param>
		public unsafe int Transform(CaltanorUcsObjectDotNet cs, CaltanorArcObjectDotNet result, EnumTransformDirectionDotNet dir){
			if (result == null) return 0;
			if (cs == null){
				//Transformation auf HK
				return CaltanorInterfaceBase.afj(this.m_NativeCaltanorArcObject, null, result.m_NativeCaltanorArcObject, (EnumTransformDirection) dir);
			}else{
				//Transformation auf KO-System
				return CaltanorInterfaceBase.afj(this.m_NativeCaltanorArcObject, cs.m_NativeCaltanorUcsObject, result.m_NativeCaltanorArcObject, (EnumTransformDirection) dir);
			}//if	
		}//Transform

		///<summary>
		/// Diese Funktion transformiert das Kreisbogenobjekt zwischen zwei Coordinaten Systemen.
		/// </summary>
		/// <param name="cs">Koordinatensystem</param>
		/// <param name="dir">Richtung der Transformation</param>
		public unsafe int Transform(CaltanorUcsObjectDotNet cs, EnumTransformDirectionDotNet dir){
			//argumente überprüfen
			if (cs == null) return 0;
			//Transformation auf KO-System
			return CaltanorInterfaceBase.afj(this.m_NativeCaltanorArcObject, cs.m_NativeCaltanorUcsObject, (EnumTransformDirection) dir);
		}//Transform
		
		/// <summary>
		/// Punktedefintion 2D:Bogen<br />
		/// Point definition 2D:Arc.<br />
		/// </summary>
		/// <param name="currentCs">Aktuelles Koordinatensystem (Current Coordinate System)</param>
		/// <param name="cx">X-Koordinate des Kreismittelpunkt (X-Coordinate of circle centre)</param>
		/// <param name="cy">Y-Koordinate des Kreismittelpunkt (Y-Coordinate of circle centre)</param>
		/// <param name="radius">Radius</param>
		/// <param name="startAngle">Startwinkel in Grad (Start Angle)</param>
		/// <param name="endAngle">e Endwinkel in Grad (End Angle)</param>
		public unsafe int DefineAsArc2D(CaltanorUcsObjectDotNet currentCs, double cx, double cy, 
			double radius, double startAngle, double endAngle){

			if (currentCs == null){	
				return CaltanorInterfaceBase.afl(this.m_NativeCaltanorArcObject, null, cx, cy, radius, 
					startAngle, endAngle);
			}else{	
				return CaltanorInterfaceBase.afl(this.m_NativeCaltanorArcObject, 
					currentCs.m_NativeCaltanorUcsObject, cx, cy, radius, startAngle, endAngle);
			}//if
		}//DefineAsArc2D

		/// <summary>
		///Nativ: DefinitionKrMittPn<br />
		/// Punktedefintion 2D:Bogen mit Mittelpunkt und Punkte<br />
		/// Point definition 2D:Arc with center point and points<br />
		/// </summary>
		/// <param name="currentCs">Aktuelles Koordinatensystem (Current Coordinate System)</param>
		/// <param name="pnt">Kreismittelpunkt (Circle centre point).</param>
		/// <param name="radius">Radius</param>
		/// <param name="startAngle">Startwinkel in Grad (Start Angle)</param>
		/// <param name="endAngle">e Endwinkel in Grad (End Angle)</param>
		public unsafe int DefineAsArcCenterPoint(CaltanorUcsObjectDotNet currentCs, CaltanorPointObjectDotNet pnt, 
			double radius, double startAngle, double endAngle){

			if (pnt == null){
				return (int)ResultCodeDotNet.MissingArgument;
			}else{
				if (currentCs == null){
					return CaltanorInterfaceBase.afm(this.m_NativeCaltanorArcObject, null, 
						pnt.m_NativeCaltanorPointObject, radius, startAngle, endAngle);
				}else{
					return  CaltanorInterfaceBase.afm(this.m_NativeCaltanorArcObject, 
						currentCs.m_NativeCaltanorUcsObject, pnt.m_NativeCaltanorPointObject, 
						radius, startAngle, endAngle);
				}//if
			}//if
		}//DefineAsArcCenterPoint

		/// <summary>
		/// Punktedefintion 2D:Bogen mit 3 Punkte<br />
		/// Point definition 2D:Arc with 3 points<br />
		/// pnt1->pnt2->pnt3<br />
		/// </summary>
		/// <param name="currentCs">Aktuelles Koordinatensystem (Current Coordinate System)</param>
		/// <param name="pnt1">Startpunkt des Bogen(Start point of Arc)</param>
		/// <param name="pnt2">Punkt auf dem Bogen (Point on Arc)</param>
		/// <param name="pnt3">Endpunkt des Bogen (End Point of Arc)</param>
		public unsafe int DefineAsArc3Points(CaltanorUcsObjectDotNet currentCs, CaltanorPointObjectDotNet pnt1, 
			CaltanorPointObjectDotNet pnt2, CaltanorPointObjectDotNet pnt3){
				
			if ((pnt1 != null) && (pnt2 != null) && (pnt3 != null)){
				if (currentCs == null){
					return CaltanorInterfaceBase.afn(this.m_NativeCaltanorArcObject, null, 
						pnt1.m_NativeCaltanorPointObject, pnt2.m_NativeCaltanorPointObject, pnt3.m_NativeCaltanorPointObject);
				}else{
					return CaltanorInterfaceBase.afn(this.m_NativeCaltanorArcObject, 
						currentCs.m_NativeCaltanorUcsObject, pnt1.m_NativeCaltanorPointObject, 
						pnt2.m_NativeCaltanorPointObject, pnt3.m_NativeCaltanorPointObject);
				}
			}else{
				return (int)ResultCodeDotNet.MissingArgument;
			}//if			
		}//DefineAsArc3Points


		/// <summary>
		///Nativ: DefinitionKreisKonzentr<br />
		/// Punktedefintion 2D:Bogen konzentrisch zu einem KreisLine<br />
		/// Point definition 2D:Arc concentrical to a circle<br />
		/// </summary>
		/// <param name="currentCs">Aktuelles Koordinatensystem (Current Coordinate System)</param>
		///<param name="arc">Circle</param>
		///<param name="distance">Der Radius des neuen Kreis wird der Radius von arc + distance</param>
		///<param name="inOut">Gibt an, ob der Kreis innen oder außen anliegen soll.</param>
		public unsafe int DefineAsArcConcentric(CaltanorUcsObjectDotNet currentCs, CaltanorArcObjectDotNet arc, 
			double distance, EnumInsideOutsideDotNet inOut){
			
			//Zeigerliste prüfen
			if (arc == null){
				return (int)ResultCodeDotNet.MissingArgument;
			}else{
				if (currentCs == null){
					return CaltanorInterfaceBase.afo(this.m_NativeCaltanorArcObject, null, 
						arc.m_NativeCaltanorArcObject, distance, (EnumInsideOutside) inOut);
				}else{
					return CaltanorInterfaceBase.afo(this.m_NativeCaltanorArcObject, 
						currentCs.m_NativeCaltanorUcsObject, arc.m_NativeCaltanorArcObject, 
						distance, (EnumInsideOutside) inOut);	
				}//if
			}//if
		}//DefineAsArcConcentric

		/// <summary>
		/// Punktedefintion 3D:Bogen mit 3 Punkte<br />
		/// Point definition 3D:Arc with 3 points<br />
		/// Die Inkrementellen Korrekturen gehen von der Bogenmitte senkrecht zum Bogen nach außen (Radkorrektur)<br />
		/// The increments for corretion go from the middle point of the arc perpendicular 
		/// to the arc to the outside (radius correction)<br />
		/// normierte Punkte, d.h. Punkt 1 durch Punkt 2, der durch Punkt 3.<br />
		/// normed points, which means point 1 through point 2 through point 3<br />
		/// </summary>
		/// <param name="pnt1">Startpunkt des Bogen(Start point of Arc)</param>
		/// <param name="pnt2">Punkt auf dem Bogen (Point on Arc)</param>
		/// <param name="pnt3">Endpunkt des Bogen (End Point of Arc)</param>
		public unsafe int DefineAsArc3Points3D(CaltanorPointObjectDotNet pnt1, CaltanorPointObjectDotNet pnt2, CaltanorPointObjectDotNet pnt3){
			//Zeiger prüfen
			if ((pnt1 != null) && (pnt2 != null) && (pnt3 != null)){
				//Argumente sind ok
				return CaltanorInterfaceBase.afp(this.m_NativeCaltanorArcObject, pnt1.m_NativeCaltanorPointObject, 
					pnt2.m_NativeCaltanorPointObject, pnt3.m_NativeCaltanorPointObject);
			}else{
				//Ungültiger Handle
				return (int)ResultCodeDotNet.MissingArgument;
			}//if			
		}//DefineAsArc3Points3D


		/// <summary>
		/// Punktedefintion 2D:Bogen/Fillet<br />
		/// Point definition 2D:Arc/Fillet<br />
		/// <b>Remark:</b><br />
		///		- Radius > 0; quadrant 1 <br />
		///		- Radius < 0; quadrant 2
		/// </summary>
		/// <param name="currentCs">Aktuelles Koordinatensystem (Current Coordinate System)</param>
		/// <param name="lin1">Tangenter</param>
		/// <param name="pos1">Position auf der 1.ten Tangenter</param>
		/// <param name="lin2">Tangenter</param>
		/// <param name="pos2">Position auf der 2.ten Tangenter</param>
		/// <param name="radius">Radius</param>
		/// <param name="trim">Flag zum Kuerzen der beiden Linien</param>
		public unsafe int DefineAsArcFillet(CaltanorUcsObjectDotNet currentCs, CaltanorLineObjectDotNet lin1, 
			EnumEntPositionLRDotNet pos1, CaltanorLineObjectDotNet lin2, EnumEntPositionLRDotNet pos2, 
			double radius, EnumTrimDotNet trim){
			
			if ((lin1 != null) && (lin2 != null)){
				if (currentCs == null){
					return CaltanorInterfaceBase.afq(this.m_NativeCaltanorArcObject, 
						null,
						lin1.m_NativeCaltanorLineObject, (EnumEntPositionLR) pos1, 
						lin2.m_NativeCaltanorLineObject, (EnumEntPositionLR) pos2, 		
						radius, (EnumTrim) trim);
				}else{
					return CaltanorInterfaceBase.afq(this.m_NativeCaltanorArcObject, 
						currentCs.m_NativeCaltanorUcsObject, 
						lin1.m_NativeCaltanorLineObject, (EnumEntPositionLR) pos1, 
						lin2.m_NativeCaltanorLineObject, (EnumEntPositionLR) pos2, 			
						radius, (EnumTrim) trim);
				}
			}else{
				return (int)ResultCodeDotNet.MissingArgument;
			}//if
		}//DefineAsArcFillet


		/// <summary>
		/// Punktedefintion 3D:Bogen/Fillet<br />
		/// Point definition 3D:Arc/Fillet<br />
		/// <b>Remark:</b><br />
		///		- Radius > 0; quadrant 1 <br />
		///		- Radius < 0; quadrant 2
		/// </summary>
		/// <param name="lin1">Tangenter</param>
		/// <param name="lin2">Tangenter</param>
		/// <param name="radius">Radius</param>
		/// <param name="trim">Flag zum Kuerzen der beiden Linien</param>
		public unsafe int DefineAsArcFillet3D(CaltanorLineObjectDotNet lin1, CaltanorLineObjectDotNet lin2, 
			double radius, EnumTrimDotNet trim){
			
			//Zeigerliste prüfen
			if ((lin1 != null) && (lin2 != null)){
				return CaltanorInterfaceBase.afr(this.m_NativeCaltanorArcObject, lin1.m_NativeCaltanorLineObject, 
					lin2.m_NativeCaltanorLineObject, radius, (EnumTrim) trim);
			}else{
				return (int)ResultCodeDotNet.MissingArgument;
			}//if
			
		}//DefineAsArcFillet3D

		/// <summary>
		///Nativ: DefinitionKrCpSpA<br />
		/// Punktedefintion 2D:Bogen Mittelpunkt-Start-Spdwinkel<br />
		/// Point definition 2D:Arc centre point-start point-sweep angle<br />
		/// </summary>
		/// <param name="currentCs">Aktuelles Koordinatensystem (Current Coordinate System)</param>
		/// <param name="pnt1">Kreismittelpunkt (Circle centre point)</param>
		/// <param name="pnt2">Startpunkt des Bogens (Arc start point)</param>
		/// <param name="angle">Sweep angle</param>
		public unsafe int DefineAsArcCpSpAng(CaltanorUcsObjectDotNet currentCs, CaltanorPointObjectDotNet pnt1, 
			CaltanorPointObjectDotNet pnt2, double angle){
				
			//Zeigerliste prüfen
			if ((pnt1 != null) && (pnt2 != null)){
				if (currentCs == null){
					return CaltanorInterfaceBase.afs(this.m_NativeCaltanorArcObject, null,
						pnt1.m_NativeCaltanorPointObject, pnt2.m_NativeCaltanorPointObject, 
						angle);
				}else{
					return CaltanorInterfaceBase.afs(this.m_NativeCaltanorArcObject, 
						currentCs.m_NativeCaltanorUcsObject, pnt1.m_NativeCaltanorPointObject,
						pnt2.m_NativeCaltanorPointObject, angle);					
				}//if
			}else{
				return (int)ResultCodeDotNet.MissingArgument;
			}//if	
		}//DefineAsArcCpSpAng

		/// <summary>
		///Nativ: DefinitionKrCpSpEp<br />
		/// Punktedefintion 2D:Bogen mit Mittelpunkt-Start und Endpunkt<br />
		/// Point definition 2D:Arc with centre point-start point-end point<br />
		/// </summary>
		/// <param name="currentCs">Aktuelles Koordinatensystem (Current Coordinate System)</param>
		/// <param name="pnt1">Kreismittelpunkt Circle centre point</param>
		/// <param name="pnt2">Startpunkt des Bogens (Arc start point)</param>
		/// <param name="pnt3">Endpunkt des Bogens (Arc end point)</param>
		public unsafe int DefineAsArcCpSpEp(CaltanorUcsObjectDotNet currentCs, CaltanorPointObjectDotNet pnt1, 
			CaltanorPointObjectDotNet pnt2, CaltanorPointObjectDotNet pnt3){
			
			//Zeigerliste prüfen
			if ((pnt1 != null) && (pnt2 != null) && (pnt3 != null)){
				if (currentCs == null){
					return CaltanorInterfaceBase.aft(this.m_NativeCaltanorArcObject, null, 
						pnt1.m_NativeCaltanorPointObject, pnt2.m_NativeCaltanorPointObject, 
						pnt3.m_NativeCaltanorPointObject);
				}else{
					return CaltanorInterfaceBase.aft(this.m_NativeCaltanorArcObject, 
						currentCs.m_NativeCaltanorUcsObject, pnt1.m_NativeCaltanorPointObject, 
						pnt2.m_NativeCaltanorPointObject, pnt3.m_NativeCaltanorPointObject);
				}//if
			}else{
				return (int)ResultCodeDotNet.MissingArgument;
			}//if	
		}//DefineAsArcCpSpEp

		/// <summary>
		///Nativ: DefinitionKreisSpEpRd<br />
		///Punktedefintion 2D:Bogen mit Start- und Endpunkt und Radius<br />
		///Point definition 2D:Arc with start point-end point-radius<br />
		/// </summary>
		/// <param name="currentCs">Aktuelles Koordinatensystem (Current Coordinate System)</param>
		/// <param name="pnt1">Startpunkt (Arc start point)</param>
		/// <param name="pnt2">Endpunkt (Arc end point)</param>
		/// <param name="radius">Der Radius.<br/>
		/// radius > 0 : quadrant 1<br />
		/// radius < 0 : quadrant 2<br />
		/// radius = 0 : there are two solutions, an error is reported
		/// </param>
		public unsafe int DefineAsArcSpEpRad(CaltanorUcsObjectDotNet currentCs, CaltanorPointObjectDotNet pnt1, 
			CaltanorPointObjectDotNet pnt2, double radius){
			
			//Zeigerliste prüfen
			if ((pnt1 != null) && (pnt2 != null)){
				if (currentCs == null){
					return CaltanorInterfaceBase.afu(this.m_NativeCaltanorArcObject, null,
						pnt1.m_NativeCaltanorPointObject, pnt2.m_NativeCaltanorPointObject,
						radius);
				}else{
					return CaltanorInterfaceBase.afu(this.m_NativeCaltanorArcObject, 
						currentCs.m_NativeCaltanorUcsObject, pnt1.m_NativeCaltanorPointObject,
						pnt2.m_NativeCaltanorPointObject, radius);
				}//if
			}else{
				return (int)ResultCodeDotNet.MissingArgument;
			}//if	
		}//DefineAsArcSpEpRad

		/// <summary>
		///Nativ: DefinitionKrSpEpH<br />
		/// Punktedefintion 2D:Bogen mit Start-,Endpunkt und Segmenthoehe<br />
		/// Point definition 2D:Arc with start point-end point-segment heigth<br />
		/// Die Segmenthöhe ist der vertikale Abstand des Startpunkt zum Mittelpunkt<br />
		/// Synonym: Eine Hälfte der Kreftishöhe beim Bogen = d1-d2/2<br />
		/// </summary>
		/// <remarks>
		///  - segmentHeight > 0; keyhole arc<br />
		///  - segmentHeight < 0; counter arc<br />
		/// </remarks>
		/// <param name="currentCs">Aktuelles Koordinatensystem (Current Coordinate System)</param>
		/// <param name="pnt1">Startpunkt Arc-start-point</param>
		/// <param name="pnt2">Endpunkt (Arc-end-point)</param>
		/// <param name="segmentHeight">Segmenthöhe</param>
		public unsafe int DefineAsArcSpEpSegh(CaltanorUcsObjectDotNet currentCs, CaltanorPointObjectDotNet pnt1, 
			CaltanorPointObjectDotNet pnt2, double segmentHeight){
			
			//Zeigerliste prüfen
			if ((pnt1 != null) && (pnt2 != null)){
				if (currentCs == null){
					return CaltanorInterfaceBase.afv(this.m_NativeCaltanorArcObject, null,
						pnt1.m_NativeCaltanorPointObject, pnt2.m_NativeCaltanorPointObject,
						segmentHeight);
				}else{
					return CaltanorInterfaceBase.afv(this.m_NativeCaltanorArcObject, 
						currentCs.m_NativeCaltanorUcsObject, pnt1.m_NativeCaltanorPointObject,
						pnt2.m_NativeCaltanorPointObject, segmentHeight);
				}//if
			}else{
				return (int)ResultCodeDotNet.MissingArgument;
			}//if	
		}//DefineAsArcSpEpSegh

		/// <summary>
		///Nativ: DefinitionKreisSpEp<br />
		/// Punktedefintion 2D:Bogen mit Start- und Endpunkt und Sehnenlaenge<br />
		/// Point definition 2D:Arc with start point-end point-chord length<br />
		/// </summary>
		/// <remarks>
		/// chordLength > 0; keyhole arc<br />
		/// chordLength < 0; counter arc<br />
		/// </remarks>
		/// <param name="currentCs">Aktuelles Koordinatensystem (Current Coordinate System)</param>
		/// <param name="pnt1">Startpunkt (Arc-start-point)</param>
		/// <param name="pnt2">Endpunkt (Arc-end-point)</param>
		/// <param name="chordLength">Sehnenlaenge (chord length)</param>
		public unsafe int DefineAsArcCpSpChlen(CaltanorUcsObjectDotNet currentCs, CaltanorPointObjectDotNet pnt1, 
			CaltanorPointObjectDotNet pnt2, double chordLength){
				
			if ((pnt1 != null) && (pnt2 != null)){
				if (currentCs == null){
					return CaltanorInterfaceBase.afw(this.m_NativeCaltanorArcObject, null,
						pnt1.m_NativeCaltanorPointObject, pnt2.m_NativeCaltanorPointObject,
						chordLength);
				}else{
					return CaltanorInterfaceBase.afw(this.m_NativeCaltanorArcObject, 
						currentCs.m_NativeCaltanorUcsObject, pnt1.m_NativeCaltanorPointObject,
						pnt2.m_NativeCaltanorPointObject, chordLength);
				}//if
			}else{
				return (int)ResultCodeDotNet.MissingArgument;
			}//if	
		}//DefineAsArcCpSpChlen

		/// <summary>
		///Nativ: DefinitionTangPkPk<br />
		/// Punktedefintion 2D:Bogen tangential zu zwei Punkten<br />
		/// Point definition 2D:Arc tangential at two points<br />
		/// </summary>
		/// <param name="currentCs">Aktuelles Koordinatensystem (Current Coordinate System)</param>
		/// <param name="pnt1">Punkt 1 (Point 1)</param>
		/// <param name="pnt2">Punkt 2 (Point 2)</param>
		/// <param name="pos">Position auf der Tangente (Position of tangent)</param>
		/// <param name="radius">Radius</param>
		/// <param name="startAngle">Startwinkel in Grad durch den Mittelpunkz des 
		/// Bogens Start Angle of arc from centre point to start point/// </param>
		/// <param name="endAngle">Endwinkel in Grad durch den Mittelpunkz des Bogens End Angle 
		/// of arc from centre point to start point/// </param>
		public unsafe int DefineAsArcTanPntPnt(CaltanorUcsObjectDotNet currentCs, CaltanorPointObjectDotNet pnt1, 
			CaltanorPointObjectDotNet pnt2, EnumCoordPositionDotNet pos, 
			double radius, double startAngle, double endAngle){
			
			if ((pnt1 != null) && (pnt2 != null)){
				if (currentCs == null){
					return CaltanorInterfaceBase.afx(this.m_NativeCaltanorArcObject, null, 
						pnt1.m_NativeCaltanorPointObject, pnt2.m_NativeCaltanorPointObject,
						(EnumCoordPosition) pos, radius, startAngle, endAngle);
				}else{
					return CaltanorInterfaceBase.afx(this.m_NativeCaltanorArcObject, 
						currentCs.m_NativeCaltanorUcsObject, pnt1.m_NativeCaltanorPointObject,
						pnt2.m_NativeCaltanorPointObject, (EnumCoordPosition) pos, radius, 
						startAngle, endAngle);
				}//if
			}else{
				return (int)ResultCodeDotNet.MissingArgument;	
			}//if
		}//DefineAsArcTanPntPnt

		/// <summary>
		///Nativ: DefinitionTangGeGe<br />
		/// Punktedefintion 2D:Bogen tangential zu zwei Linien (aktuelle Geschwindigkeit 
		/// wird übernommen)<br />
		/// Point definition 2D:Arc tangential at two lines (actual velocity is taken over)<br />
		/// </summary>
		/// <param name="currentCs">Aktuelles Koordinatensystem (Current Coordinate System)</param>
		/// <param name="lin1">Tangente 1 (Line 1)</param>
		/// <param name="pos1">Position der Tangente 1 (Position of tangent 1)</param>
		/// <param name="lin2">Tangente 2 (Line 2)</param>
		/// <param name="pos2">Position der Tagente 2 (Position of tangent 2)</param>
		/// <param name="radius">Radius</param>
		/// <param name="startAngle">Startwinkel in Grad (Start Angle)</param>
		/// <param name="endAngle">e Endwinkel in Grad (Start Angle)</param>
		public unsafe int DefineAsArcTanLineLine(CaltanorUcsObjectDotNet currentCs, CaltanorLineObjectDotNet lin1, 
			EnumEntPositionLRDotNet pos1, CaltanorLineObjectDotNet lin2, EnumEntPositionLRDotNet pos2, 
			double radius, double startAngle, double endAngle){
				
			if ((lin1 != null) && (lin2 != null)){
				if (currentCs == null){
					return CaltanorInterfaceBase.afy(this.m_NativeCaltanorArcObject, null, 
						lin1.m_NativeCaltanorLineObject, (EnumEntPositionLR) pos1, 
						lin2.m_NativeCaltanorLineObject, (EnumEntPositionLR) pos2, 
						radius, startAngle, endAngle);
				}else{
					return CaltanorInterfaceBase.afy(this.m_NativeCaltanorArcObject, 
						currentCs.m_NativeCaltanorUcsObject, lin1.m_NativeCaltanorLineObject, 
						(EnumEntPositionLR) pos1, lin2.m_NativeCaltanorLineObject, 
						(EnumEntPositionLR) pos2, radius, startAngle, endAngle);
				}
			}else{
				return (int)ResultCodeDotNet.MissingArgument;	
			}//if
		}//DefineAsArcTanLineLine

		/// <summary>
		///Nativ: DefinitionTangKrKr<br />
		/// Punktedefintion 2D:Bogen tangential zu zwei Kreisen<br />
		/// Point definition 2D:Arc tangential at two arcs<br />
		/// </summary>
		/// <remarks>
		/// Ein vorgegebener Normierungswinkel, nächste Lösung wird dahingehend geprüft<br />
		/// <b>Remark:</b><br />
		///			1: Kreisbogen; 1.te Normierung Kreisbogenwinkel (parallel)<br />
		///			2: Kreisbogen; 2.te Normierung Kreisbogenwinkel (antiparallel)<br />
		///			3: Kreisbogen; 3.te Normierung Kreisbogenwinkel (parallel)<br />
		///			4: Kreisbogen; 4.te Normierung Kreisbogenwinkel (antiparallel)<br />
		///			radius = maxquadrant; maxquadrant = max(maxquadrant,quadrant);<br />
		/// </remarks>
		/// <param name="currentCs">Aktuelles Koordinatensystem (Current Coordinate System)</param>
		/// <param name="arc1">Kreis 1 (Circle 1)</param>
		/// <param name="arc2">Kreis 2 (Circle 2)</param>
		/// <param name="pos">Position relativ zu den Kreisen (Position relative to both arcs)</param>
		/// <param name="radius">Radius</param>
		/// <param name="startAngle">Startwinkel in Grad durch den Mittelpunkz des Bogens 
		/// Start Angle of arc from centre point to start point/// </param>
		/// <param name="endAngle">Endwinkel in Grad durch den Mittelpunkz des Bogens End 
		/// Angle of arc from centre point to start point/// </param>
		/// <param name="inOut">Innen oder außen (Inside or outside)</param>
		public unsafe int DefineAsArcTanArcArc(CaltanorUcsObjectDotNet currentCs, CaltanorArcObjectDotNet arc1, 
			CaltanorArcObjectDotNet arc2, EnumCoordPositionDotNet pos, double radius, 
			double startAngle, double endAngle, EnumInsideOutsideDotNet inOut){

			if ((arc1 != null) && (arc2 != null)){
				if (currentCs == null){
					return CaltanorInterfaceBase.afz(this.m_NativeCaltanorArcObject, null, 
						arc1.m_NativeCaltanorArcObject, arc2.m_NativeCaltanorArcObject, 
						(EnumCoordPosition) pos, radius, startAngle, endAngle, 
						(EnumInsideOutside) inOut);
				}else{
					return CaltanorInterfaceBase.afz(this.m_NativeCaltanorArcObject, 
						currentCs.m_NativeCaltanorUcsObject, 
						arc1.m_NativeCaltanorArcObject, arc2.m_NativeCaltanorArcObject, 
						(EnumCoordPosition) pos, radius, startAngle, endAngle, 
						(EnumInsideOutside) inOut);
				}//if
			}else{
				return (int)ResultCodeDotNet.MissingArgument;
			}//if	
		}//DefineAsArcTanArcArc

		/// <summary>
		///Nativ: DefinitionTangKrGe<br />
		/// Punktedefintion 2D:Bogen tangential zu einem Kreisbogen und einer Linie<br />
		/// Point definition 2D:Arc tangential at an arc and a line<br />
		/// </summary>
		/// <param name="currentCs">Aktuelles Koordinatensystem (Current Coordinate System)</param>
		/// <param name="lin">Linie (Line)</param>
		/// <param name="pos1">Position auf der Tagente (Position of tangent)</param>
		/// <param name="arc">Kreisbogen (Circle)</param>
		/// <param name="pos2">Position auf dem Kreisbogen (Position on the circle)</param>
		/// <param name="radius">Radius</param>
		/// <param name="startAngle">Startwinkel in Grad durch den Mittelpunkz des Bogens 
		/// Start Angle of arc from centre point to start point/// </param>
		/// <param name="endAngle">e Endwinkel in Grad durch den Mittelpunkt des Bogens End Angle 
		/// of arc from centre point to start point</param>
		/// <param name="inOut">Inside or Outside (Innen oder außen)</param>
		public unsafe int DefineAsArcTanLineArc(CaltanorUcsObjectDotNet currentCs, CaltanorLineObjectDotNet lin, 
			EnumCoordPositionDotNet pos1, CaltanorArcObjectDotNet arc, EnumCoordPositionDotNet pos2, 
			double radius, double startAngle, double endAngle, EnumInsideOutsideDotNet inOut){
				
			if ((lin != null) && (arc != null)){
				if (currentCs == null){
					return CaltanorInterfaceBase.aga(this.m_NativeCaltanorArcObject, null,
						lin.m_NativeCaltanorLineObject, (EnumCoordPosition) pos1, arc.m_NativeCaltanorArcObject, 
						(EnumCoordPosition) pos2, radius, startAngle, endAngle, 
						(EnumInsideOutside) inOut);
				}else{
					return CaltanorInterfaceBase.aga(this.m_NativeCaltanorArcObject, 
						currentCs.m_NativeCaltanorUcsObject, lin.m_NativeCaltanorLineObject,
						(EnumCoordPosition) pos1, arc.m_NativeCaltanorArcObject, 
						(EnumCoordPosition) pos2, radius, startAngle, endAngle,
						(EnumInsideOutside) inOut);
				}//if
			}else{
				return (int)ResultCodeDotNet.MissingArgument;
			}//if	
		}//DefineAsArcTanLineArc

		/// <summary>
		///Nativ: DefinitionTangPkGe<br />
		/// Punktedefintion 2D:Bogen tangential zu einem Punkt und einer Linie<br />
		/// Point definition 2D:Arc tangential at a point and a line<br />
		/// </summary>
		/// <param name="currentCs">Aktuelles Koordinatensystem (Current Coordinate System)</param>
		/// <param name="pnt">Punkt (Point)</param>
		/// <param name="pos">Position auf der Tagente (Position of tangent)</param>
		/// <param name="lin">Linie (Line)</param>
		/// <param name="radius">Radius</param>
		/// <param name="startAngle">Startwinkel in Grad durch den Mittelpunkz des Bogens 
		/// Start Angle of arc from centre point to start point/// </param>
		/// <param name="endAngle">e Endwinkel in Grad durch den Mittelpunkt des Bogens End Angle 
		/// of arc from centre point to start point</param>
		public unsafe int DefineAsArcTanPntLine(CaltanorUcsObjectDotNet currentCs, CaltanorPointObjectDotNet pnt, 
			EnumCoordPositionDotNet pos, CaltanorLineObjectDotNet lin, 
			double radius, double startAngle, double endAngle){
			
			if ((pnt != null) && (lin != null)){
				if (currentCs == null){
					return CaltanorInterfaceBase.agb(this.m_NativeCaltanorArcObject,  null, pnt.m_NativeCaltanorPointObject, 
						(EnumCoordPosition) pos, lin.m_NativeCaltanorLineObject, 
						radius, startAngle, endAngle);
				}else{
					return CaltanorInterfaceBase.agb(this.m_NativeCaltanorArcObject, 
						currentCs.m_NativeCaltanorUcsObject, pnt.m_NativeCaltanorPointObject, 
						(EnumCoordPosition) pos, lin.m_NativeCaltanorLineObject, 
						radius, startAngle, endAngle);
				}//if
			}else{
				return (int)ResultCodeDotNet.MissingArgument;
			}//if	
		}//DefineAsArcTanPntLine

		/// <summary>
		///Nativ: DefinitionTangPkKr<br />
		/// Punktedefintion 2D:Bogen tangential zu einem Punkt und einem Kreisbogen<br />
		/// Point definition 2D:Arc tangential at a point and an arc<br />
		/// </summary>
		/// <param name="currentCs">Aktuelles Koordinatensystem (Current Coordinate System)</param>
		/// <param name="pnt">Punkt (Point)</param>
		/// <param name="pos">Position auf der Tagente (Position of tangent)</param>
		/// <param name="arc">Kreisbogen (Circle)</param>
		/// <param name="inOut">Insider or outside (Innen oder außen)</param>
		/// <param name="radius">Radius</param>
		/// <param name="startAngle">Startwinkel in Grad durch den Mittelpunkz des Bogens 
		/// Start Angle of arc from centre point to start point/// </param>
		/// <param name="endAngle">e Endwinkel in Grad durch den Mittelpunkt des Bogens End Angle 
		/// of arc from centre point to start point</param>
		public unsafe int DefineAsArcTanPntArc(CaltanorUcsObjectDotNet currentCs, CaltanorPointObjectDotNet pnt, 
			EnumCoordPositionDotNet pos, CaltanorArcObjectDotNet arc, double radius, 
			double startAngle, double endAngle, EnumInsideOutsideDotNet inOut){
				
			if ((pnt != null) && (arc != null)){
				if (currentCs == null){
					return CaltanorInterfaceBase.agc(this.m_NativeCaltanorArcObject, null,
						pnt.m_NativeCaltanorPointObject, (EnumCoordPosition) pos, 
						arc.m_NativeCaltanorArcObject, radius, startAngle, endAngle, 
						(EnumInsideOutside) inOut);
				}else{
					return CaltanorInterfaceBase.agc(this.m_NativeCaltanorArcObject, 
						currentCs.m_NativeCaltanorUcsObject, pnt.m_NativeCaltanorPointObject, 
						(EnumCoordPosition) pos, arc.m_NativeCaltanorArcObject, 
						radius, startAngle, endAngle, (EnumInsideOutside) inOut);
				}//if
			}else{
				return (int)ResultCodeDotNet.MissingArgument;
			}//if	
		}//DefineAsArcTanPntArc
			
		/// <summary>
		///Nativ: DefinitionKrDraw<br />
		/// Draw arc definition at runtime<br />
		/// Zeichnen zur Laufzeit<br />
		/// Es erfolgt keine Definition des Kreisbogenobjekt<br />
		/// </summary>
		unsafe public int DrawArc() {
			return CaltanorInterfaceBase.agf(this.m_NativeCaltanorArcObject);
		}//DrawArc

		#region IDisposable Members
		
		/// <summary>
		/// Gibt alle unmanaged ressourcen wieder frei.
		/// </summary>
		/// <param name="disposing">true, wenn explizit freigegeben wird; false beim Finalisieren</param>
		protected override void Dispose(bool disposing){
			if (disposing){
				try{
					ReleaseUnmanagedMemory();

				}finally{
					//Basisklasse aufrufen
					base.Dispose(true);
				}
			}else{
				try{
					//Nativen Speicher freigeben
					ReleaseUnmanagedMemory();
				}finally{
					//Basisklasse aufrufen
					base.Dispose(false);
				}//try
			}//if
		}//Dispose
		#endregion
	}//CaltanorArcObjectDotNet
}
