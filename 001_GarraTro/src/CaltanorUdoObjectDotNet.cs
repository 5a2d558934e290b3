/*
 * Wraps a native user-defined object and, during construction, copies four native containers into
 * managed collections: exported attributes, exported result objects, internal result objects and
 * exported object names. Each container sits at a fixed byte offset in the native object. Each is
 * walked the same way: call aeg once, then for each element read aei (and aej for a type code) and
 * call aeh, until the count from aef is reached. The collections are filled only here, so later
 * native changes are not reflected. The properties hand out the live collections, not copies.
 */
namespace GarraTro
{
	using System.Collections;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;

	public class CaltanorUdoObjectDotNet : CaltanorGeoObjectDotNet
	{
		private bool m_NativeObjectIsReferenced;
		private List<CaltanorAttributeObjectDotNet> m_ExportedAttributes;
		/// <summary>
		/// Untyped lists, because one result list mixes many wrapper classes chosen by each
		/// element's type code.
		/// </summary>
		private ArrayList m_ExportedResultObjects;
		private ArrayList m_InternalResultObjects;
		/// <summary>
		/// Managed copies of the native strings, built with new string, so they do not point into
		/// native memory.
		/// </summary>
		private List<string> m_ExportedObjectNames;
		internal unsafe CaltanorUdoObject* m_NativeCaltanorUdoObject;

		public unsafe CaltanorUdoObjectDotNet(CaltanorUdoObject* nativeUdoObject)
		{
			bool completed = false;
			try
			{
				this.m_NativeCaltanorUdoObject = nativeUdoObject;
				this.m_NativeObjectIsReferenced = true;
				base.InitGeoObject((CaltanorGeoObject*) nativeUdoObject);
				// All four collections exist before any container is read, so a container with
				// zero elements yields an empty list rather than null.
				this.m_ExportedAttributes = new List<CaltanorAttributeObjectDotNet>();
				this.m_ExportedResultObjects = new ArrayList();
				this.m_InternalResultObjects = new ArrayList();
				this.m_ExportedObjectNames = new List<string>();
				// First container at byte offset 460 (0x1cc); the other three follow at 0x1d4,
				// 0x1dc and 0x1e4, 8 bytes apart.
				CaltanorContainerObject* currentExportedAttribute = (CaltanorContainerObject*) (((byte*)this.m_NativeCaltanorUdoObject) + 460);
				Module1.aeg(currentExportedAttribute);
				int attributeIndex = 0;
				// The count is checked before the do-while and read again from aef after each
				// step; with a count of 3 the body runs for indexes 0, 1 and 2. A null element is
				// skipped but still counted and stepped past with aeh.
				if (0 < Module1.aef(currentExportedAttribute))
				{
					do
					{
						if (Module1.aei(currentExportedAttribute) != null)
						{
							this.m_ExportedAttributes.Add(new CaltanorAttributeObjectDotNet((CaltanorAttributeObject*) Module1.aei(currentExportedAttribute)));
						}
						Module1.aeh(currentExportedAttribute);
						attributeIndex++;
					}
					while (attributeIndex < Module1.aef(currentExportedAttribute));
				}
				CaltanorContainerObject* currentExportedResult = (CaltanorContainerObject*) (((byte*)this.m_NativeCaltanorUdoObject) + 0x1d4);
				Module1.aeg(currentExportedResult);
				int resultIndex = 0;
				if (0 < Module1.aef(currentExportedResult))
				{
					do
					{
						if (Module1.aei(currentExportedResult) != null)
						{
							// The type code chooses the wrapper class. The codes in the empty
							// group below, and any code with no case, such as 0x27 or higher, add
							// nothing, so the list can be shorter than the container's count.
							switch (Module1.aej(currentExportedResult))
							{
								case 0:
									this.m_ExportedResultObjects.Add(new CaltanorPointObjectDotNet((CaltanorPointObject*) Module1.aei(currentExportedResult)));
									break;

								case 1:
									this.m_ExportedResultObjects.Add(new CaltanorLineObjectDotNet((CaltanorLineObject*) Module1.aei(currentExportedResult)));
									break;

								case 2:
									this.m_ExportedResultObjects.Add(new CaltanorArcObjectDotNet((CaltanorArcObject*) Module1.aei(currentExportedResult)));
									break;

								case 3:
									this.m_ExportedResultObjects.Add(new CaltanorTextObjectDotNet((CaltanorTextObject*) Module1.aei(currentExportedResult)));
									break;

								case 4:
									this.m_ExportedResultObjects.Add(new CaltanorDimensionObjectDotNet((CaltanorDimensionObject*) Module1.aei(currentExportedResult)));
									break;

								case 5:
									this.m_ExportedResultObjects.Add(new CaltanorHatchObjectDotNet((CaltanorHatchObject*) Module1.aei(currentExportedResult)));
									break;

								case 6:
									this.m_ExportedResultObjects.Add(new CaltanorSolidObjectDotNet((CaltanorSolidObject*) Module1.aei(currentExportedResult)));
									break;

								// No wrapper is built for these codes; the element is passed over.
								case 7:
								case 8:
								case 9:
								case 0x11:
								case 0x15:
								case 0x16:
								case 0x17:
								case 0x18:
								case 0x19:
								case 0x1a:
								case 0x1b:
								case 0x1c:
								case 0x1d:
								case 0x21:
									break;

								case 10:
									this.m_ExportedResultObjects.Add(new CaltanorUcsObjectDotNet((CaltanorUcsObject*) Module1.aei(currentExportedResult)));
									break;

								// A nested user-defined object goes through this same constructor,
								// which walks that object's own four containers in turn.
								case 11:
									this.m_ExportedResultObjects.Add(new CaltanorUdoObjectDotNet((CaltanorUdoObject*) Module1.aei(currentExportedResult)));
									break;

								case 12:
									this.m_ExportedResultObjects.Add(new CaltanorArrowObjectDotNet((CaltanorArrowObject*) Module1.aei(currentExportedResult)));
									break;

								case 13:
									this.m_ExportedResultObjects.Add(new CaltanorLabelObjectDotNet((CaltanorLabelObject*) Module1.aei(currentExportedResult)));
									break;

								case 14:
									this.m_ExportedResultObjects.Add(new CaltanorRawSymObjectDotNet((CaltanorRawSymObject*) Module1.aei(currentExportedResult)));
									break;

								case 15:
									this.m_ExportedResultObjects.Add(new CaltanorFposBaseObjectDotNet((CaltanorFposBaseObject*) Module1.aei(currentExportedResult)));
									break;

								case 0x10:
									this.m_ExportedResultObjects.Add(new CaltanorFposTolObjectDotNet((CaltanorFposTolObject*) Module1.aei(currentExportedResult)));
									break;

								// 0x12 is wrapped here as a component; the internal list below
								// adds nothing for 0x12.
								case 0x12:
									this.m_ExportedResultObjects.Add(new CaltanorComponentObjectDotNet((CaltanorComponentObject*) Module1.aei(currentExportedResult)));
									break;

								case 0x13:
									this.m_ExportedResultObjects.Add(new CaltanorGrepObjectDotNet((CaltanorGrepObject*) Module1.aei(currentExportedResult)));
									break;

								case 20:
									this.m_ExportedResultObjects.Add(new Caltanor2dViewObjectDotNet((Caltanor2dViewObject*) Module1.aei(currentExportedResult)));
									break;

								case 30:
									this.m_ExportedResultObjects.Add(new CaltanorLayerObjectDotNet((CaltanorLayerObject*) Module1.aei(currentExportedResult)));
									break;

								case 0x1f:
									this.m_ExportedResultObjects.Add(new CaltanorTableObjectDotNet((CaltanorTableObject*) Module1.aei(currentExportedResult)));
									break;

								case 0x20:
									this.m_ExportedResultObjects.Add(new CaltanorCursorObjectDotNet((CaltanorCursorObject*) Module1.aei(currentExportedResult)));
									break;

								case 0x22:
									this.m_ExportedResultObjects.Add(new CaltanorColumnDefObjectDotNet((CaltanorColumnDefObject*) Module1.aei(currentExportedResult)));
									break;

								case 0x23:
									this.m_ExportedResultObjects.Add(new CaltanorAttributeObjectDotNet((CaltanorAttributeObject*) Module1.aei(currentExportedResult)));
									break;

								case 0x24:
									this.m_ExportedResultObjects.Add(new CaltanorVariableObjectDotNet((CaltanorVariableObject*) Module1.aei(currentExportedResult)));
									break;

								// 0x25 is wrapped here as a dialog; the internal list below adds
								// nothing for 0x25.
								case 0x25:
									this.m_ExportedResultObjects.Add(new CaltanorDialogObjectDotNet((CaltanorDialogObject*) Module1.aei(currentExportedResult)));
									break;

								case 0x26:
									this.m_ExportedResultObjects.Add(new CaltanorMatrixObjectDotNet((CaltanorMatrixObject*) Module1.aei(currentExportedResult)));
									break;
							}
						}
						Module1.aeh(currentExportedResult);
						resultIndex++;
					}
					while (resultIndex < Module1.aef(currentExportedResult));
				}
				// Same walk and mapping as the exported results, except that codes 0x12 and 0x25
				// add nothing here.
				CaltanorContainerObject* currentInternalResult = (CaltanorContainerObject*) (((byte*)this.m_NativeCaltanorUdoObject) + 0x1dc);
				Module1.aeg(currentInternalResult);
				int internalIndex = 0;
				if (0 < Module1.aef(currentInternalResult))
				{
					do
					{
						if (Module1.aei(currentInternalResult) != null)
						{
							switch (Module1.aej(currentInternalResult))
							{
								case 0:
									this.m_InternalResultObjects.Add(new CaltanorPointObjectDotNet((CaltanorPointObject*) Module1.aei(currentInternalResult)));
									break;

								case 1:
									this.m_InternalResultObjects.Add(new CaltanorLineObjectDotNet((CaltanorLineObject*) Module1.aei(currentInternalResult)));
									break;

								case 2:
									this.m_InternalResultObjects.Add(new CaltanorArcObjectDotNet((CaltanorArcObject*) Module1.aei(currentInternalResult)));
									break;

								case 3:
									this.m_InternalResultObjects.Add(new CaltanorTextObjectDotNet((CaltanorTextObject*) Module1.aei(currentInternalResult)));
									break;

								case 4:
									this.m_InternalResultObjects.Add(new CaltanorDimensionObjectDotNet((CaltanorDimensionObject*) Module1.aei(currentInternalResult)));
									break;

								case 5:
									this.m_InternalResultObjects.Add(new CaltanorHatchObjectDotNet((CaltanorHatchObject*) Module1.aei(currentInternalResult)));
									break;

								case 6:
									this.m_InternalResultObjects.Add(new CaltanorSolidObjectDotNet((CaltanorSolidObject*) Module1.aei(currentInternalResult)));
									break;

								case 7:
								case 8:
								case 9:
								case 0x11:
								case 0x12:
								case 0x15:
								case 0x16:
								case 0x17:
								case 0x18:
								case 0x19:
								case 0x1a:
								case 0x1b:
								case 0x1c:
								case 0x1d:
								case 0x21:
								case 0x25:
									break;

								case 10:
									this.m_InternalResultObjects.Add(new CaltanorUcsObjectDotNet((CaltanorUcsObject*) Module1.aei(currentInternalResult)));
									break;

								case 11:
									this.m_InternalResultObjects.Add(new CaltanorUdoObjectDotNet((CaltanorUdoObject*) Module1.aei(currentInternalResult)));
									break;

								case 12:
									this.m_InternalResultObjects.Add(new CaltanorArrowObjectDotNet((CaltanorArrowObject*) Module1.aei(currentInternalResult)));
									break;

								case 13:
									this.m_InternalResultObjects.Add(new CaltanorLabelObjectDotNet((CaltanorLabelObject*) Module1.aei(currentInternalResult)));
									break;

								case 14:
									this.m_InternalResultObjects.Add(new CaltanorRawSymObjectDotNet((CaltanorRawSymObject*) Module1.aei(currentInternalResult)));
									break;

								case 15:
									this.m_InternalResultObjects.Add(new CaltanorFposBaseObjectDotNet((CaltanorFposBaseObject*) Module1.aei(currentInternalResult)));
									break;

								case 0x10:
									this.m_InternalResultObjects.Add(new CaltanorFposTolObjectDotNet((CaltanorFposTolObject*) Module1.aei(currentInternalResult)));
									break;

								case 0x13:
									this.m_InternalResultObjects.Add(new CaltanorGrepObjectDotNet((CaltanorGrepObject*) Module1.aei(currentInternalResult)));
									break;

								case 20:
									this.m_InternalResultObjects.Add(new Caltanor2dViewObjectDotNet((Caltanor2dViewObject*) Module1.aei(currentInternalResult)));
									break;

								case 30:
									this.m_InternalResultObjects.Add(new CaltanorLayerObjectDotNet((CaltanorLayerObject*) Module1.aei(currentInternalResult)));
									break;

								case 0x1f:
									this.m_InternalResultObjects.Add(new CaltanorTableObjectDotNet((CaltanorTableObject*) Module1.aei(currentInternalResult)));
									break;

								case 0x20:
									this.m_InternalResultObjects.Add(new CaltanorCursorObjectDotNet((CaltanorCursorObject*) Module1.aei(currentInternalResult)));
									break;

								case 0x22:
									this.m_InternalResultObjects.Add(new CaltanorColumnDefObjectDotNet((CaltanorColumnDefObject*) Module1.aei(currentInternalResult)));
									break;

								case 0x23:
									this.m_InternalResultObjects.Add(new CaltanorAttributeObjectDotNet((CaltanorAttributeObject*) Module1.aei(currentInternalResult)));
									break;

								case 0x24:
									this.m_InternalResultObjects.Add(new CaltanorVariableObjectDotNet((CaltanorVariableObject*) Module1.aei(currentInternalResult)));
									break;

								case 0x26:
									this.m_InternalResultObjects.Add(new CaltanorMatrixObjectDotNet((CaltanorMatrixObject*) Module1.aei(currentInternalResult)));
									break;
							}
						}
						Module1.aeh(currentInternalResult);
						internalIndex++;
					}
					while (internalIndex < Module1.aef(currentInternalResult));
				}
				// Each non-null element is read as a null-terminated byte string and copied into a
				// managed string using the system default encoding.
				CaltanorContainerObject* exportedObjectName = (CaltanorContainerObject*) (((byte*)this.m_NativeCaltanorUdoObject) + 0x1e4);
				Module1.aeg(exportedObjectName);
				int nameIndex = 0;
				if (0 < Module1.aef(exportedObjectName))
				{
					do
					{
						if (Module1.aei(exportedObjectName) != null)
						{
							this.m_ExportedObjectNames.Add(new string((sbyte*) Module1.aei(exportedObjectName)));
						}
						Module1.aeh(exportedObjectName);
						nameIndex++;
					}
					while (nameIndex < Module1.aef(exportedObjectName));
				}
				// Reached only when all four walks finish; an exception anywhere before this
				// leaves completed false.
				completed = true;
			}
			finally
			{
				// Disposes the base part when construction threw; entries already added stay in
				// the lists.
				if (!completed)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Deletes through Module1.bgl and delete only when the object is owned; the constructor
		/// marks it referenced, so here both this pointer and the base's shared pointer are just
		/// cleared.
		/// </summary>
		private unsafe void ReleaseNativeObject()
		{
			if (!this.m_NativeObjectIsReferenced)
			{
				CaltanorUdoObject* current = this.m_NativeCaltanorUdoObject;
				if (current != null)
				{
					Module1.bgl(current);
					Module1.delete(current);
				}
			}
			this.m_NativeCaltanorUdoObject = null;
			this.m_NativeCaltanorGeoObject = null;
		}

		/// <summary>
		/// Returns the list built during construction, not a copy, so a caller that changes it
		/// changes this object's list.
		/// </summary>
		public ArrayList ExportedResultObjects
		{
			get
			{
				return this.m_ExportedResultObjects;
			}
		}

		public List<CaltanorAttributeObjectDotNet> ExportedAttributes
		{
			get
			{
				return this.m_ExportedAttributes;
			}
		}

		public List<string> ExportedObjectNames
		{
			get
			{
				return this.m_ExportedObjectNames;
			}
		}

		/// <summary>
		/// Same as ExportedResultObjects, but filled from the internal container, which adds
		/// nothing for codes 0x12 and 0x25.
		/// </summary>
		public ArrayList InternalResultObjects
		{
			get
			{
				return this.m_InternalResultObjects;
			}
		}

		/// <summary>
		/// Releases this class's pointers first, then disposes the base in finally, so the base
		/// runs even if the release throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.ReleaseNativeObject();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.ReleaseNativeObject();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		/// <summary>
		/// Passes the native pointer to Module1.bgm and returns its integer status unchanged.
		/// </summary>
		public unsafe int SetBoundary()
		{
			return Module1.bgm(this.m_NativeCaltanorUdoObject);
		}
	}
}
