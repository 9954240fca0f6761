/*
 * Represents a program line that carries only the shared ProgramLine values: id, type, step
 * number, scale, process number and active flag. Three constructors fill these values, clone()
 * copies them together with Activity and TypeStr, and SerializationHelper handles both
 * serialization directions.
 */
using System;
using System.Runtime.Serialization;
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable]
	public class Return : ProgramLine, ISerializable
	{
		public Return() : base()
		{
		}

		/// <summary>
		/// The type arrives as a raw int and is cast to ProgramLineType here without a membership
		/// check.
		/// </summary>
		public Return(int id, int type, int stepNumber, 
			int scaleId, int fK_ProgramProcess_Number, int isActive)	
			: base()
		{
			this.Id = id;
			this.Type = (ProgramLineType)type;
			this.StepNumber = stepNumber;
			this.ScaleId = scaleId;
			this.FK_ProgramProcess_Number= fK_ProgramProcess_Number;
			this.IsActive = isActive;

		}

		public Return(int id, ProgramLineType type, 
			int stepNumber, int scaleId, 
			int fK_ProgramProcess_Number, int isActive) : base()
		{
			this.Id = id;
			this.Type = type;
			this.StepNumber = stepNumber;
			this.ScaleId = scaleId;
			this.FK_ProgramProcess_Number= fK_ProgramProcess_Number;
			this.IsActive = isActive;
		}

		/// <summary>
		/// Id is not assigned here, so it keeps the base constructor's value.
		/// </summary>
		public Return(ProgramLineType type, int stepNumber, 
			int scaleId, int fK_ProgramProcess_Number, 
			int isActive) : base()
		{
			this.Type = type;
			this.StepNumber = stepNumber;
			this.ScaleId = scaleId;
			this.FK_ProgramProcess_Number= fK_ProgramProcess_Number;
			this.IsActive = isActive;
		}

		/// <summary>
		/// This creates a shallow clone.
		/// </summary>
		/// <returns>A copy of this class</returns>
		public override ProgramLine clone() 
		{
			Return p = new Return(this.Id, this.Type, 
				this.StepNumber,  this.ScaleId, 
				this.FK_ProgramProcess_Number, this.IsActive);

			// Activity and TypeStr are not constructor arguments, so they are copied after
			// construction.
			p.Activity = this.Activity;
			p.TypeStr = this.TypeStr;
			return p; 
		}

		//Serialization functions
		public Return(SerializationInfo info, StreamingContext context) =>
			SerializationHelper.deserializeObject(info, this);

		public void GetObjectData(SerializationInfo info, StreamingContext context) => 
			SerializationHelper.serializeObject(info, this);
	}
}
