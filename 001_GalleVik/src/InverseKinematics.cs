//Inverse Kinematics

using System;
using System.Linq;
using TinMan;
namespace GalleVik
{
    /// <summary>
    /// Computes twelve leg joint angles from two desired foot poses; results are kept in instance
    /// arrays that each call overwrites and returns.
    /// </summary>
    class InverseKinematics
    {
        PlayerType playerType;
        double[]  JointAngles = new double[12];        
        double[] RightLegAngles = new double[6]; 
        double[] LeftLegAngles = new double[6];         

        // Remark: the described values might not be accurate and could contain some errors (but it appeared to work for our purposes)
        public double lengthBetweenLegs = 110; // described in submitted paper
        /// <summary>
        /// Leg lengths are in the same units as lengthBetweenLegs, and the constructor resets them
        /// per player type.
        /// </summary>
        public double upperLegLength = 138.10412150000002; // originaly 100, tweaked for more accurate measurement of a lower leg
        public double lowerLegLength = 118.0; // originaly 102.9 -> too much gait adjustments werer required, then increased by  8 again tweaked for more accurate measurement of a lower leg
        public double heightLeg5Joint = 50; // originaly 30 changed for better equal plantigrade position of the feet and the idle pose
        public double zLegJoint1ToHeadPan = 205.0; // originally 240.0 tweaked for better equal plantigrade position of the feet and the idle pose

        TinMan.Vector3 armOffset = new TinMan.Vector3(0,98,190);

        public InverseKinematics(PlayerType type)
        {
            playerType = type;
            if (playerType == PlayerType.NaoType1)
            {
                upperLegLength = 138.10412150000002; // originaly 100, tweaked for more accurate measurement of a lower leg
                lowerLegLength = 118.0; // originaly 102.9 -> too much gait adjustments werer required, then increased by  8 again tweaked for more accurate measurement of a lower leg
            }
            else
            {
                // Other player types use 120.1041215 for the upper leg and 100 for the lower leg.
                upperLegLength = 100+20.1041215;
                lowerLegLength = 100.0;
            }
        }

        //TM Matrix uses monfrie coordinate system, while IK uses TM coordinates
        public TransformationMatrix Invert(TransformationMatrix matrix) {
            // Builds the inverse of a rigid transform: the transposed rotation and the translation
            // -R^T * t, which holds only when the rotation part is orthonormal.
            double[,] R  = new double[3,3];
            R[0,0] = matrix.GetXAxis().X;
            R[0,1] = matrix.GetXAxis().Y;
            R[0,2] = matrix.GetXAxis().Z;
            R[1,0] = matrix.GetYAxis().X;
            R[1,1] = matrix.GetYAxis().Y;
            R[1,2] = matrix.GetYAxis().Z;
            R[2,0] = matrix.GetZAxis().X;
            R[2,1] = matrix.GetZAxis().Y;
            R[2,2] = matrix.GetZAxis().Z;

            double[,] Rt = new double[3,3];
            for (int i = 0; i < 3; i++) {
                for (int j = 0; j < 3; j++) {
                    Rt[i,j] = R[j,i];
                }
            }
            // From here R holds the transpose, so t is computed as R^T * X.
            R = Rt;
            double[] t = new double[3];
            double[] X = new double[3] { matrix.GetTranslation().X, matrix.GetTranslation().Y, matrix.GetTranslation().Z };
            t[0] =  R[0,0] * X[0] + R[0,1] * X[1] + R[0,2] * X[2];
            t[1] = R[1, 0] * X[0] + R[1, 1] * X[1] + R[1, 2] * X[2];
            t[2] = R[2, 0] * X[0] + R[2, 1] * X[1] + R[2, 2] * X[2];

            matrix = new TinMan.TransformationMatrix(R[0,0], R[0,1], R[0,2], -1 * t[0],
                                                     R[1,0], R[1,1], R[1,2], -1 * t[1],
                                                     R[2,0], R[2,1], R[2,2], -1 * t[2], 0, 0, 0, 1);

            return matrix;
        }
        
        #region copied via memcpy from Matrix.cpp
        // copied from monfrie 2.6.4
        public TransformationMatrix Conc(TransformationMatrix Pose3D, TransformationMatrix target) {

            // The new translation is R1 * t2 + t1, computed before the rotation is replaced,
            // because target is reassigned below.
            double[] tmp = new double[4]{ //calculate the new translation
                Pose3D.GetXAxis().X * target.GetTranslation().X + Pose3D.GetXAxis().Y * target.GetTranslation().Y + Pose3D.GetXAxis().Z * target.GetTranslation().Z + Pose3D.GetTranslation().X * (1.0),
                Pose3D.GetYAxis().X * target.GetTranslation().X + Pose3D.GetYAxis().Y * target.GetTranslation().Y + Pose3D.GetYAxis().Z * target.GetTranslation().Z + Pose3D.GetTranslation().Y * (1.0),
                Pose3D.GetZAxis().X * target.GetTranslation().X + Pose3D.GetZAxis().Y * target.GetTranslation().Y + Pose3D.GetZAxis().Z * target.GetTranslation().Z + Pose3D.GetTranslation().Z * (1.0),   1.0 };

            //calculate rotational part of pose3d * target
            target = new TransformationMatrix(Pose3D.GetXAxis().X, Pose3D.GetXAxis().Y, Pose3D.GetXAxis().Z, 0,
                                              Pose3D.GetYAxis().X, Pose3D.GetYAxis().Y, Pose3D.GetYAxis().Z, 0,
                                              Pose3D.GetZAxis().X, Pose3D.GetZAxis().Y, Pose3D.GetZAxis().Z, 0, 0, 0, 0, 1)
                                  .Multiply(new TransformationMatrix(target.GetXAxis().X, target.GetXAxis().Y, target.GetXAxis().Z, 0,
                                                                     target.GetYAxis().X, target.GetYAxis().Y, target.GetYAxis().Z, 0, 
                                                                     target.GetZAxis().X, target.GetZAxis().Y, target.GetZAxis().Z, 0, 0, 0, 0, 1));

            //overwrite rotational part
            TransformationMatrix modifiedPos3D = new TransformationMatrix(target.GetXAxis().X, target.GetXAxis().Y, target.GetXAxis().Z,
                                                                          tmp[0],    target.GetYAxis().X, target.GetYAxis().Y, target.GetYAxis().Z,
                                                                          tmp[1],    target.GetZAxis().X, target.GetZAxis().Y, target.GetZAxis().Z,
                                                                          tmp[2],    0, 0, 0, 1);     //set the new translation

            return modifiedPos3D;
        }

        // copied from monfrie 2.6.4
        public TransformationMatrix Multiply_Rot_Mats(TransformationMatrix Pose3D, TransformationMatrix target) {

            // Only the rotation parts are multiplied and the translation is set to zero, unlike
            // Conc, which also combines translations.
            TransformationMatrix tmp = new TransformationMatrix(Pose3D.GetXAxis().X, Pose3D.GetXAxis().Y, Pose3D.GetXAxis().Z, 0,
                                                                Pose3D.GetYAxis().X, Pose3D.GetYAxis().Y, Pose3D.GetYAxis().Z, 0, 
                                                                Pose3D.GetZAxis().X, Pose3D.GetZAxis().Y, Pose3D.GetZAxis().Z, 0, 0, 0, 0, 1)
                                .Multiply(new TransformationMatrix(target.GetXAxis().X, target.GetXAxis().Y, target.GetXAxis().Z, 0,
                                                                   target.GetYAxis().X, target.GetYAxis().Y, target.GetYAxis().Z, 0,
                                                                   target.GetZAxis().X, target.GetZAxis().Y, target.GetZAxis().Z, 0, 0, 0, 0, 1));

            return tmp;

        }

        #endregion

        // Calculating Joint Angles needed to Move the NAO's Legs with the help of monfrie
        public double[] calLegJoints(TransformationMatrix positionLeft, TransformationMatrix positionRight, WalkDirection turnDirection) {
            //invert x-axis (because we are using a right-handed coordinate system
            //for the edges going from left to right - comment from monfrie)
            positionLeft = new TransformationMatrix(positionLeft.GetXAxis().X, positionLeft.GetYAxis().X, positionLeft.GetZAxis().X, positionLeft.GetTranslation().X,
                                                    positionLeft.GetXAxis().Y, positionLeft.GetYAxis().Y, positionLeft.GetZAxis().Y, positionLeft.GetTranslation().Y,
                                                    positionLeft.GetXAxis().Z, positionLeft.GetYAxis().Z, positionLeft.GetZAxis().Z, positionLeft.GetTranslation().Z, 0, 0, 0, 1);
            // Each input pose is transposed in its 3x3 part, and the translations are kept.
            positionRight = new TransformationMatrix(positionRight.GetXAxis().X, positionRight.GetYAxis().X, positionRight.GetZAxis().X, positionRight.GetTranslation().X, 
                                                    positionRight.GetXAxis().Y, positionRight.GetYAxis().Y, positionRight.GetZAxis().Y, positionRight.GetTranslation().Y,
                                                    positionRight.GetXAxis().Z, positionRight.GetYAxis().Z, positionRight.GetZAxis().Z, positionRight.GetTranslation().Z, 0, 0, 0, 1);

            // angles for both legs
            calLegJoints(positionLeft, true);
            // The first pass solves each leg on its own, mainly to obtain the first joint angle of
            // both legs.
            calLegJoints(positionRight, false);
            
            double legExtensionOffset = 0.5; // The lower the factor the more the leg will be extended
            // With 0.5 the shared first joint is the mean of the two legs, for example 0.2 and 0.4
            // give 0.3; both legs are then solved again with that value, since the two legs get
            // one common value for it.
            double jointZ = LeftLegAngles[0] * legExtensionOffset + RightLegAngles[0] * (1 - legExtensionOffset);
            calLegJoints(positionLeft, true, jointZ);
            calLegJoints(positionRight, false, jointZ);
            // By default slots 0-5 hold the right leg and 6-11 the left leg.
            for (int i = 0; i < 6; i++) {
                    JointAngles[i] = RightLegAngles[i];
            }
            for (int i = 6; i < 12; i++) {
                    JointAngles[i] = LeftLegAngles[i - 6];
            }

            // For a left turn the legs swap slots; in both branches slots 7 and 11 are negated
            // afterwards, so they always refer to whichever leg sits in 6-11.
            if (turnDirection == WalkDirection.Straight || turnDirection == WalkDirection.Right)
            {
                JointAngles[7] = -JointAngles[7];
                JointAngles[11] = -JointAngles[11];
            }
            else {
                for (int i = 0; i < 6; i++) {
                    JointAngles[i] = LeftLegAngles[i];
                }
                for (int i = 6; i < 12; i++) {
                    JointAngles[i] = RightLegAngles[i - 6];
                }
                JointAngles[7] = -JointAngles[7];
                JointAngles[11] = -JointAngles[11];
            }

            return JointAngles;
        }

        /// <summary>
        /// Solves one leg freely and writes six angles into LeftLegAngles or RightLegAngles;
        /// direction is -1 for the left leg and +1 for the right leg.
        /// </summary>
        public void calLegJoints(TransformationMatrix position, bool left) {

            // Structure of Monfrie Transform Matrix
            //0 1 2 | 3
            //4 5 6 | 7
            //8 9 10| 11
            //---------
            //0 0 0 | 1
            int direction;

            if (left)
                direction = -1;
            else
                direction = 1;

            // shift the y translation by half the distance between the legs
            position = new TransformationMatrix(position.GetXAxis().X, position.GetXAxis().Y, position.GetXAxis().Z, position.GetTranslation().X,
                                                position.GetYAxis().X, position.GetYAxis().Y, position.GetYAxis().Z, position.GetTranslation().Y + (lengthBetweenLegs / 2) * direction,
                                                position.GetZAxis().X, position.GetZAxis().Y, position.GetZAxis().Z, position.GetTranslation().Z, 0, 0, 0, 1);


            //transform into origin of coord-system of leg (y-axis inverted)

            double sqrtTwo = Math.Sqrt(2) * 0.5;
            // Rotation of 45 degrees about X, with sign by leg, before inverting, so the distances
            // are measured in the leg's own frame.
            TransformationMatrix tmp = new TransformationMatrix(1, 0, 0, 0,
                                                                0, sqrtTwo, sqrtTwo * (-1 * direction), 0,
                                                                0, sqrtTwo * direction, sqrtTwo, 0, 0, 0, 0, 1);

            position = tmp.Multiply(position);

            position = Invert(position);

            // The distance hip-to-ankle is the third side of the triangle formed by the upper and
            // lower leg.
            double fDistanceLength;

            // calculate length between ankle joints and hip joint
            fDistanceLength = position.GetTranslation().Length;

            // value of square of the distance between the 2 ankle joints in cm
            double fDistanceLengthSquare = Math.Pow(fDistanceLength, 2); 

            // value of square of upper leg lenght
            double fUpperLengthSquare = Math.Pow(upperLegLength, 2);

            // value of square of lower leg lenght
            double fLowerLengthSquare = Math.Pow(lowerLegLength, 2);
            
            // applying cosine law to find inner Quadrilateral angle inside upper and lower leg length triangle
            double fTemp1 = (fLowerLengthSquare + fDistanceLengthSquare - fUpperLengthSquare) / (2 * lowerLegLength * fDistanceLength);
            // Law of cosines for the knee; the clamps below keep Acos inside [-1, 1] when the
            // target is out of reach or too close.
            double fTemp2 = (fUpperLengthSquare + fLowerLengthSquare - fDistanceLengthSquare) / (2 * upperLegLength * lowerLegLength);

            // fTemp1 is clamped only when fTemp2 is out of range; a reachable knee with fTemp1
            // slightly above 1 would make Acos return NaN.
            if(fTemp2 > 1) {
                fTemp2 = 1;
                if(fTemp1 > 1) 
                    fTemp1 = 1;
                else if (fTemp1 < -1) 
                    fTemp1 = -1;
            }
            else if(fTemp2 < -1) {
                fTemp2 = -1;
                if(fTemp1 > 1) 
                    fTemp1 = 1;
                else if (fTemp1 < -1) 
                    fTemp1 = -1;
            }

            // calculates the inside quarilateral angles of the movent triangle for calculating joint R2 i.e. RAJ2(for right leg) or LLJ2(for left leg) in radians
            // negative value for turning towards the back
            double fJoint4 = Math.PI - Math.Acos(fTemp2);

            // value of R3 i.e. (RAJ3,LLJ3) joint in radians
            double fJoint5 = -1.0 * Math.Acos(fTemp1);
            
            // partial calculation for R5 i.e. (RLJ5,LAJ5)
            fJoint5 = fJoint5 - Math.Atan2(position.GetTranslation().X, Math.Sqrt(Math.Pow(position.GetTranslation().Y, 2) + Math.Pow(position.GetTranslation().Z, 2)));
            
            // The roll of the foot is taken from the Y and Z of the translation, mirrored by leg.
            double fJoint6 = Math.Atan2(position.GetTranslation().Y, position.GetTranslation().Z) * direction;

            TransformationMatrix transform3D = new TransformationMatrix(1, 0, 0, 0,
                                                                        0, 1, 0, 0,
                                                                        0, 0, 1, 0, 0, 0, 0, 1);

            // Undoing the ankle rotations leaves the hip rotation in transform3D for the three
            // remaining angles.
            transform3D = transform3D.RotateX(Angle.FromRadians(-1 * direction * fJoint6));
            transform3D = transform3D.RotateY(Angle.FromRadians(-fJoint5 - fJoint4));

            transform3D = Invert(transform3D);

            transform3D = transform3D.Multiply(position);

            // partial calculation of R6 joint (RLJ6, LLJ6) in radians
            double fJoint7 = -1;
           
            double fJoint8;
            double fJoint9;

            // calculation of (RLJ6, LLJ6) i.e. R6 joint in radians
            fJoint7 = Math.Asin(fJoint7 * transform3D.GetYAxis().Z) * -direction;
            // The fixed 45 degree hip tilt added by the rotation above is subtracted here.
            fJoint7 = fJoint7 - 45 * (Math.PI / 180.0);

            // calculation R7 joint i.e. (RLJ7, LLJ7) in radians
            fJoint8 = -Math.Atan2(transform3D.GetXAxis().Z, transform3D.GetZAxis().Z);

            fJoint9 = Math.Atan2(transform3D.GetYAxis().X, transform3D.GetYAxis().Y) * -direction;

            // binding R1, R2 etc. to ankle or hip joint respective for the left leg and the right leg
    	    if (left) {
                // Slot order is 0 hip yaw-pitch, 1 hip roll, 2 hip pitch, 3 knee, 4 ankle pitch, 5
                // ankle roll, per the math above; the second overload writes the same order.
                LeftLegAngles[0] = fJoint9;
                LeftLegAngles[1] = fJoint7;
                LeftLegAngles[2] = fJoint8;
                LeftLegAngles[3] = fJoint4;
                LeftLegAngles[4] = fJoint5;
                LeftLegAngles[5] = fJoint6;
            }
	        else {
                RightLegAngles[0] = fJoint9;
                RightLegAngles[1] = fJoint7;
                RightLegAngles[2] = fJoint8;
                RightLegAngles[3] = fJoint4;
                RightLegAngles[4] = fJoint5;
                RightLegAngles[5] = fJoint6;
            }
        }

        // already known z angle that can be indirectly controlled by lower leg extension
        public void calLegJoints(TransformationMatrix position, bool left, double joint0) {

            // Structure of Monfrie Transform Matrix
            //0 1 2 | 3
            //4 5 6 | 7
            //8 9 10| 11
            //---------
            //0 0 0 | 1
            int direction;

            // Same as the free solver, except that the first joint is given as joint0 rather than
            // solved.
            if (left)
                direction = -1;
            else
                direction = 1;

            // Move feet to origin!
            position = new TransformationMatrix(position.GetXAxis().X, position.GetXAxis().Y, position.GetXAxis().Z, position.GetTranslation().X,
                                                position.GetYAxis().X, position.GetYAxis().Y, position.GetYAxis().Z, position.GetTranslation().Y + (lengthBetweenLegs / 2) * direction,
                                                position.GetZAxis().X, position.GetZAxis().Y, position.GetZAxis().Z, position.GetTranslation().Z, 0, 0, 0, 1);


            // Transform origin of coordinate system to hip

            // Given that all 3 hip rotation axis cut in one point and the euler angles of these axis have
            // fixed values we can calculate the inverse rotation for our currently wanted hip rotation
            // and apply this inverted hip rotation matrix to our position matrix.

            TransformationMatrix tmp = new TransformationMatrix(1, 0, 0, 0,
                                                                0, 1, 0, 0,
                                                                0, 0, 1, 0, 0, 0, 0, 1);

            // try to set alpha to zero for estimating inverse rotation matrix of hip
            tmp = tmp.RotateZ(Angle.FromRadians(-1 * direction * joint0)).RotateX(Angle.FromRadians(Math.PI / 4 * direction));

            // the inverse rotation matrix of hip is multiplied to the position multiplied with quadroped inverted rotation matrix
            position = Conc(tmp, position);

            // Given euler angles and now estimated euler angles of hip allows us to rotate the position
            // matrix to the hips (Although it is the inverted way we can calculate a new origin this way )

            double fDistanceLength;

            // calculates the length of the translation vector between feet and hip 
            fDistanceLength = position.GetTranslation().Length;

            // value of square of the distance between the 2 ankle joints in cm
            double fDistanceLengthSquare = fDistanceLength * fDistanceLength;

            // value of square of upper leg lenght
            double fUpperLengthSquare = upperLegLength * upperLegLength;

            // value of square of lower leg lenght
            double fLowerLengthSquare = lowerLegLength * lowerLegLength;

            // applying cosine law to find inner Quadrilateral angle inside upper and lower leg length triangle
            double fTemp1 = (fUpperLengthSquare + fDistanceLengthSquare - fLowerLengthSquare) / (2 * upperLegLength * fDistanceLength);
            // Same clamping as the free solver; out-of-reach targets saturate to a straight or
            // fully folded knee instead of NaN.
            double fTemp2 = (fUpperLengthSquare + fLowerLengthSquare - fDistanceLengthSquare) / (2 * upperLegLength * lowerLegLength);

            if(fTemp2 > 1) {
                fTemp2 = 1;
                if(fTemp1 > 1) 
                    fTemp1 = 1;
                else if (fTemp1 < -1) 
                    fTemp1 = -1;
            }
            else if(fTemp2 < -1) {
                fTemp2 = -1;
                if(fTemp1 > 1) 
                    fTemp1 = 1;
                else if (fTemp1 < -1) 
                    fTemp1 = -1;
            }

            // the position must be inverted to have the first euler angle representing the yaw rotation and not a wrong roll rotation
            // d0 inclusive PI/4 to R1 (right leg) or L1 (left leg) joint
            double fJoint4 = Math.PI - Math.Acos(fTemp2);

            // yaw rotation has to be negated for the correct rotation since now the x-axis is pointing in the wrong direction
            // for the correct calculaions
            double fJoint5 = Math.Atan2(position.GetTranslation().Y, -1 * position.GetTranslation().Z) * direction;

            // calculates the inside quarilateral angles of the movent triangle for calculating joint R2 i.e. RAJ2(for right leg) or LLJ2(for left leg) in radians
            // negative value for turning towards the back
            double fJoint6 = -1.0 * Math.Acos(fTemp1);

            // applying negative sign since the value is in the wrong direction
            // fJoint5 related to R2 (right leg joint) or L2 (left leg joint)
            fJoint6 = fJoint6 - Math.Atan2(position.GetTranslation().X, Math.Sqrt(Math.Pow(position.GetTranslation().Y, 2) + Math.Pow(position.GetTranslation().Z, 2)));

            // created identity matrix and apply to this the same euler angle as our lower leg have before the foot position alias world matrix is transformed in a position 
            // behind the origin of the hip
            TransformationMatrix transform3D = new TransformationMatrix(1, 0, 0, 0,
                                                                        0, 1, 0, 0,
                                                                        0, 0, 1, 0, 0, 0, 0, 1);

            // Forward rotation through the lower-leg angles before the 45 degree correction is
            // applied to fJoint5, so this matrix uses the raw value.
            transform3D = transform3D.RotateX(Angle.FromRadians(fJoint5 * direction)).RotateY(Angle.FromRadians(fJoint6 + fJoint4));

            // the f2 value has been estimated and then applied to the the ankle roll joint,
            // to sum up the current fJoint5 has been applied to the both hip joints and also to the lower leg lattice to get a, context insenstitive view of the 
            // ankle position scenario
            fJoint5 = fJoint5 - 45 * (Math.PI / 180.0);

            // inverted euler forward kinematics using lower leg lattice that has been rotated to the lower leg
            transform3D = Invert(transform3D);

            // Translation is dropped here, and only the orientation remains for the ankle angles.
            transform3D = Multiply_Rot_Mats(transform3D, position);

            // The two -1 factors cancel, so this equals Asin(-Y.Z) * direction.
            double fJoint8 = Math.Asin(-1 * transform3D.GetYAxis().Z) * -direction * -1;

            // torso orientation in x-axis
            double fJoint9 = -Math.Atan2(transform3D.GetXAxis().Z, transform3D.GetZAxis().Z) * -1;

            // Several values are negated on storage, so the sign convention differs from the free
            // solver; the first joint always equals the given joint0.
            if (left) {
                LeftLegAngles[0] = joint0;
                LeftLegAngles[1] = fJoint5;
                LeftLegAngles[2] = fJoint6 * -1;
                LeftLegAngles[3] = fJoint4 * -1;
                LeftLegAngles[4] = fJoint9 * -1;
                LeftLegAngles[5] = fJoint8;
            }
            else {
                RightLegAngles[0] = joint0;
                RightLegAngles[1] = fJoint5;
                RightLegAngles[2] = fJoint6 * -1;
                RightLegAngles[3] = fJoint4 * -1;
                RightLegAngles[4] = fJoint9 * -1;
                RightLegAngles[5] = fJoint8;
            }
        }

        public void printMatrix(bool left, TransformationMatrix matrix, string text) {
        }
    }
}
