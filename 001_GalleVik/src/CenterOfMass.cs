using System;
using TinMan;



namespace GalleVik
{
    /// <summary>
    /// Estimates the center of mass as a mass-weighted mean of the end points of both arms, both
    /// legs and the head, each found by forward kinematics from the body origin.
    /// </summary>
    public class CenterOfMass
    {
        NaoBody Body;
        public CenterOfMass(NaoBody body){
            this.Body = body;
        }

        /// <summary>
        /// With expected true the legs use the planned angles in legJoints, which must then hold at
        /// least 12 entries; the arms and head always use the current sensed angles.
        /// </summary>
        public Vector3 getPosition(PerceptorState state, Double[] legJoints, bool expected)
        {
            //Mass calculatations
            Vector3 hand = this.RightHand(state);
            Vector3 hand2 = this.LeftHand(state);
            Vector3 foot;
            if (expected)
            {
                foot = this.RightFootExpected(state, legJoints);
            }
            else {
                foot = this.RightFoot(state);
            }
            Vector3 foot2;
            if (expected)
            {
                foot2 = this.LeftFootExpected(state, legJoints);
            }
            else
            {
                foot2 = this.LeftFoot(state);
            }
            Vector3 head = this.Head(state);
            Vector3 result = new Vector3(0,0,0);
            // Weights are 0.455 per arm, 1.04 per leg and 0.04 for the head, and they sum to
            // 0.455*2 + 1.04*2 + 0.04 = 3.03.
            hand = hand.WithX(hand.X * 0.455);
            hand = hand.WithY(hand.Y * 0.455);
            hand = hand.WithZ(hand.Z * 0.455);
            hand2 = hand2.WithX(hand2.X * 0.455);
            hand2 = hand2.WithY(hand2.Y * 0.455);
            hand2 = hand2.WithZ(hand2.Z * 0.455);
            foot = foot.WithX(foot.X * 1.04);
            foot = foot.WithY(foot.Y * 1.04);
            foot = foot.WithZ(foot.Z * 1.04);
            foot2 = foot2.WithX(foot2.X * 1.04);
            foot2 = foot2.WithY(foot2.Y * 1.04);
            foot2 = foot2.WithZ(foot2.Z * 1.04);
            head = head.WithX(head.X * 0.04);
            head = head.WithY(head.Y * 0.04);
            head = head.WithZ(head.Z * 0.04);
            result = result.WithX(hand.X + hand2.X + foot.X + foot2.X + head.X);
            result = result.WithY(hand.Y + hand2.Y + foot.Y + foot2.Y + head.Y);
            result = result.WithZ(hand.Z + hand2.Z + foot.Z + foot2.Z + head.Z);
            // The divisor 3.1121 is larger than the 3.03 weight sum, so the result is not an exact
            // weighted mean; change both together if a weight changes.
            Vector3 centerOfMass = new Vector3(result.X / 3.1121, result.Y / 3.1121, result.Z / 3.1121);
            return centerOfMass;
        }

        /// <summary>
        /// Chains the four arm joints from RAJ4 outward, so each Transform applies its joint's
        /// frame to the point built so far; swapping the order moves the result.
        /// </summary>
        public Vector3 RightHand(PerceptorState state)
        {
            //Initial value
            Vector3 origin = new Vector3(0,0.05,0);
            Double theta, alpha, beta;
            
            //Transform for the first joint on the right hand
            theta = this.Body.RAJ4.Angle.Degrees;
            alpha = 90;
            beta = 0;
            Vector3 distance = new Vector3(0, 0, 0);
            origin = this.Transform(origin, theta, alpha, beta, distance);

            //Transform for the second joint on the right hand
            theta = this.Body.RAJ3.Angle.Degrees;
            alpha = -90;
            beta = 0;
            distance = new Vector3(0, -0.009, 0.09);
            origin = this.Transform(origin, theta, alpha, beta, distance);

            //Transform for the thrid joint on the right hand
            theta = this.Body.RAJ2.Angle.Degrees;
            alpha = -90;
            beta = 0;
            distance = new Vector3(0, 0, 0);
            // The joint angle is negated and offset by -90 degrees to match the arm's rest pose to
            // this chain's zero.
            origin = this.Transform(origin, -theta - 90, alpha, beta, distance); //-90 because of the initial angle of the body.

            //Transform for the last joint on the right hand
            theta = this.Body.RAJ1.Angle.Degrees;
            alpha = 90;
            beta = 0;
            // The right arm's last offset has a negative Z while the left arm's is positive,
            // mirroring the two sides.
            distance = new Vector3(0, 0.075, -0.098);
            origin = this.Transform(origin, theta, alpha, beta, distance);

            return origin;
        }


        public Vector3 LeftHand(PerceptorState state)
        {
            //Initial value
            Vector3 origin = new Vector3(0, 0.05, 0);
            Double theta, alpha, beta;
            
            //Transform for the first joint on the left hand
            theta = this.Body.LAJ4.Angle.Degrees;
            alpha = 90;
            beta = 0;
            Vector3 distance = new Vector3(0, 0, 0);
            origin = this.Transform(origin, theta, alpha, beta, distance);

            //Transform for the second joint on the left hand
            theta = this.Body.LAJ3.Angle.Degrees;
            alpha = -90;
            beta = 0;
            distance = new Vector3(0, -0.009, 0.09);
            origin = this.Transform(origin, theta, alpha, beta, distance);

            //Transform for the thrid joint on the left hand
            theta = this.Body.LAJ2.Angle.Degrees;
            alpha = -90;
            beta = 0;
            distance = new Vector3(0, 0, 0);
            origin = this.Transform(origin, -theta - 90, alpha, beta, distance); //-90 because of the initial angle of the body.

            //Transform for the last joint on the left hand
            theta = this.Body.LAJ1.Angle.Degrees;
            alpha = 90;
            beta = 0;
            distance = new Vector3(0, 0.075, 0.098);
            origin = this.Transform(origin, theta, alpha, beta, distance);

            return origin;
        }

        /// <summary>
        /// Six leg joints are chained from RLJ6 (nearest the foot) to RLJ1, then a fixed offset
        /// moves the point from the hip into the body frame.
        /// </summary>
        public Vector3 RightFoot(PerceptorState state)
        {
            Vector3 origin = new Vector3(-0.035, 0, 0.03);
            Double theta, alpha, beta;

            //Transform for the first joint of the foot
            theta = this.Body.RLJ6.Angle.Degrees;
            alpha = 90;
            beta = 0;
            Vector3 distance = new Vector3(0, 0, 0);
            origin = this.Transform(origin, theta, alpha, beta, distance);

            //Transform for the second join of the foot
            theta = this.Body.RLJ5.Angle.Degrees;
            alpha = 0;
            beta = 0;
            distance = new Vector3(-0.1, 0, 0);
            origin = this.Transform(origin, theta, alpha, beta, distance);

            //Transform for the third joint of the foot
            theta = this.Body.RLJ4.Angle.Degrees;
            alpha = 0;
            beta = 0;
            distance = new Vector3(-0.12, -0.005, 0);
            origin = this.Transform(origin, theta, alpha, beta, distance);

            //Transform for the fourth joint of the foot
            theta = this.Body.RLJ3.Angle.Degrees;
            alpha = -90;
            beta = 0;
            distance = new Vector3(0, 0, 0);
            origin = this.Transform(origin, theta, alpha, beta, distance);

            //Transform for the fifth joint of the foot
            theta = this.Body.RLJ2.Angle.Degrees;
            alpha = 90;
            beta = 0;
            distance = new Vector3(0, 0, 0);
            // The +45 degree offset and the 45 degree twist in the next step match this chain to
            // the tilted hip joint; the left leg uses -45 and 135 instead.
            origin = this.Transform(origin, theta + 45, alpha, beta, distance);

            //Transform for the sixth joint of the foot
            theta = this.Body.RLJ1.Angle.Degrees;
            alpha = 45;
            beta = 0;
            distance = new Vector3(0, 0, 0);
            origin = this.Transform(origin, theta + 90, alpha, beta, distance);

            // Fixed hip offset; its Y is -0.055 here and +0.055 for the left leg, placing each leg
            // on its own side.
            origin = this.Transform(origin, 0, 0, 0, new Vector3(-0.01, -0.055, -0.115));

            return origin;
        }

        public Vector3 LeftFoot(PerceptorState state)
        {
            Vector3 origin = new Vector3(-0.035, 0, 0.03);
            Double theta, alpha, beta;

            //Transform for the first joint of the foot
            theta = this.Body.LLJ6.Angle.Degrees;
            alpha = 90;
            beta = 0;
            Vector3 distance = new Vector3(0, 0, 0);
            origin = this.Transform(origin, theta, alpha, beta, distance);

            //Transform for the second join of the foot
            theta = this.Body.LLJ5.Angle.Degrees;
            alpha = 0;
            beta = 0;
            distance = new Vector3(-0.1, 0, 0);
            origin = this.Transform(origin, theta, alpha, beta, distance);

            //Transform for the third joint of the foot
            theta = this.Body.LLJ4.Angle.Degrees;
            alpha = 0;
            beta = 0;
            distance = new Vector3(-0.12, -0.005, 0);
            origin = this.Transform(origin, theta, alpha, beta, distance);

            //Transform for the fourth joint of the foot
            theta = this.Body.LLJ3.Angle.Degrees;
            alpha = -90;
            beta = 0;
            distance = new Vector3(0, 0, 0);
            origin = this.Transform(origin, theta, alpha, beta, distance);

            //Transform for the fifth joint of the foot
            theta = this.Body.LLJ2.Angle.Degrees;
            alpha = 90;
            beta = 0;
            distance = new Vector3(0, 0, 0);
            origin = this.Transform(origin, theta - 45, alpha, beta, distance);

            //Transform for the sixth joint of the foot
            theta = this.Body.LLJ1.Angle.Degrees;
            alpha = 135;
            beta = 0;
            distance = new Vector3(0, 0, 0);
            origin = this.Transform(origin, theta + 90, alpha, beta, distance);

            origin = this.Transform(origin, 0, 0, 0, new Vector3(-0.01, 0.055, -0.115));

            return origin;
        }

        /// <summary>
        /// Same chain as RightFoot, but angles come from legJoints indices 5 down to 0 in place of
        /// RLJ6 to RLJ1. Values are used directly as degrees.
        /// </summary>
        public Vector3 RightFootExpected(PerceptorState state, Double[] legJoints)
        {
            Vector3 origin = new Vector3(-0.035, 0, 0.03);
            Double theta, alpha, beta;

            //Transform for the first joint of the foot
            theta = legJoints[5];
            alpha = 90;
            beta = 0;
            Vector3 distance = new Vector3(0, 0, 0);
            origin = this.Transform(origin, theta, alpha, beta, distance);

            //Transform for the second join of the foot
            theta = legJoints[4];
            alpha = 0;
            beta = 0;
            distance = new Vector3(-0.1, 0, 0);
            origin = this.Transform(origin, theta, alpha, beta, distance);

            //Transform for the third joint of the foot
            theta = legJoints[3];
            alpha = 0;
            beta = 0;
            distance = new Vector3(-0.12, -0.005, 0);
            origin = this.Transform(origin, theta, alpha, beta, distance);

            //Transform for the fourth joint of the foot
            theta = legJoints[2];
            alpha = -90;
            beta = 0;
            distance = new Vector3(0, 0, 0);
            origin = this.Transform(origin, theta, alpha, beta, distance);

            //Transform for the fifth joint of the foot
            theta = legJoints[1];
            alpha = 90;
            beta = 0;
            distance = new Vector3(0, 0, 0);
            origin = this.Transform(origin, theta + 45, alpha, beta, distance);

            //Transform for the sixth joint of the foot
            theta = legJoints[0];
            alpha = 45;
            beta = 0;
            distance = new Vector3(0, 0, 0);
            origin = this.Transform(origin, theta + 90, alpha, beta, distance);

            origin = this.Transform(origin, 0, 0, 0, new Vector3(-0.01, -0.055, -0.115));

            return origin;
        }

        /// <summary>
        /// Same chain as LeftFoot, reading legJoints indices 11 down to 6 for LLJ6 to LLJ1; the
        /// array must hold 12 values or this throws.
        /// </summary>
        public Vector3 LeftFootExpected(PerceptorState state, Double[] legJoints)
        {
            Vector3 origin = new Vector3(-0.035, 0, 0.03);
            Double theta, alpha, beta;

            //Transform for the first joint of the foot
            theta = legJoints[11];
            alpha = 90;
            beta = 0;
            Vector3 distance = new Vector3(0, 0, 0);
            origin = this.Transform(origin, theta, alpha, beta, distance);

            //Transform for the second join of the foot
            theta = legJoints[10];
            alpha = 0;
            beta = 0;
            distance = new Vector3(-0.1, 0, 0);
            origin = this.Transform(origin, theta, alpha, beta, distance);

            //Transform for the third joint of the foot
            theta = legJoints[9];
            alpha = 0;
            beta = 0;
            distance = new Vector3(-0.12, -0.005, 0);
            origin = this.Transform(origin, theta, alpha, beta, distance);

            //Transform for the fourth joint of the foot
            theta = legJoints[8];
            alpha = -90;
            beta = 0;
            distance = new Vector3(0, 0, 0);
            origin = this.Transform(origin, theta, alpha, beta, distance);

            //Transform for the fifth joint of the foot
            theta = legJoints[7];
            alpha = 90;
            beta = 0;
            distance = new Vector3(0, 0, 0);
            origin = this.Transform(origin, theta - 45, alpha, beta, distance);

            //Transform for the sixth joint of the foot
            theta = legJoints[6];
            alpha = 135;
            beta = 0;
            distance = new Vector3(0, 0, 0);
            origin = this.Transform(origin, theta + 90, alpha, beta, distance);

            origin = this.Transform(origin, 0, 0, 0, new Vector3(-0.01, 0.055, -0.115));

            return origin;
        }

        public Vector3 Head(PerceptorState state)
        {
            Vector3 origin = new Vector3(0.005, 0, 0);
            Double theta, alpha, beta;

            //Transform for the first joint of the head
            theta = this.Body.HJ2.Angle.Degrees;
            alpha = 90;
            beta = 0;
            Vector3 distance = new Vector3(0, 0.06, 0);
            // +90 degrees aligns the head's first joint angle with this chain's zero before the
            // neck offset is applied.
            origin = this.Transform(origin, theta+90, alpha, beta, distance);

            //Transform for the second joint of the head
            theta = this.Body.HJ1.Angle.Degrees;
            alpha = 0;
            beta = 0;
            distance = new Vector3(0, 0, 0.09);
            origin = this.Transform(origin, theta, alpha, beta, distance);

            return origin;
        }

        /**
         * Calcuate the forward kinematics transformation of the body parts
         * @param origin vector of origin
         * @param theta angle in degrees
         * @param alpha angle in degrees
         * @param beta angle in degrees
         * @param distance distance vector
         * @return Return the vector of new coordinates
         */
        public Vector3 Transform(Vector3 origin, Double theta, Double alpha, Double beta, Vector3 distance)
        {
            // Builds one link as RotX(alpha) * Translate(distance) * RotZ(theta) applied to
            // origin. Matrix order matters: theta rotates the point before the offset, alpha
            // after. beta fills oldMatrix, but that matrix never enters the product, so beta has
            // no effect.
            TransformationMatrix totalT = new TransformationMatrix(1,0,0,0,0,1,0,0,0,0,1,0,0,0,0,1);
            //Calculation of the Forward Kinematics.
            TransformationMatrix newMatrix = new TransformationMatrix(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1);
            newMatrix = newMatrix.RotateX(Angle.FromDegrees(alpha));
            TransformationMatrix oldMatrix = new TransformationMatrix(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1);
            oldMatrix = oldMatrix.RotateY(Angle.FromDegrees(beta));

            //New angle
            TransformationMatrix angleMatrix = new TransformationMatrix(1,0,0,0,0,1,0,0,0,0,1,0,0,0,0,1);
            angleMatrix = angleMatrix.RotateZ(Angle.FromDegrees(theta));

            //New translation
            TransformationMatrix distanceT = new TransformationMatrix(1,0,0,0,0,1,0,0,0,0,1,0,0,0,0,1);
            // A zero-degree rotation leaves distanceT as identity, so only the translation below
            // counts.
            distanceT = distanceT.RotateZ(Angle.FromDegrees(0));


            //New translation
            distanceT = distanceT.Translate(distance.X, distance.Y, distance.Z);

            totalT = newMatrix.Multiply(distanceT);
            totalT = totalT.Multiply(angleMatrix);

            //New vector computed
            Vector3 newVector = new Vector3(0,0,0);

            newVector = totalT.Transform(origin);
            return newVector;
        }
    }
}
