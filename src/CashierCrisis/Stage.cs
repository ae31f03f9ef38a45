/*
 * Builds and runs one store level: it places a register, four shelves, the player and a pool of
 * customer entities, then feeds customers in through the door over time. Initialize must run
 * first. It creates the register, which fills the queue spots used by FreeSpot, and the shelves,
 * which block path-graph nodes and are the targets CreateBehavior picks from. Only then does it
 * build the player and the customers. Update spawns one queued customer each time the accumulated
 * milliseconds reach the interval, then sets every customer's mood growth by whether it touches
 * the player. The input methods tweak the spawn interval and the mood and speed values of
 * customers already spawned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using CashierCrisis.Entities;
using CashierCrisis.Behaviors;
using CashierCrisis.Managers;
using CashierCrisis.Graphs;
using System.IO;

namespace CashierCrisis
{
    public class Stage
    {
        public Entity Player { get; set; }
        public Entity Register { get; set; }
        public EntityManager entityManager;
        public Vector2 DoorPosition { get; set; }
        public List<Entity> Customers { get; set; }
        public List<Entity> ItemShelves { get; set; }
        
        /// <summary>
        /// Customers is created here and ItemShelves only in Initialize, so CreateBehavior must not
        /// run before Initialize has built the shelves.
        /// </summary>
        public Stage()
        {
            entityManager = CashierGame.Instance.Services.GetService(typeof(EntityManager)) as EntityManager;
            Customers = new List<Entity>();
        }

        public void Initialize(ContentManager content)
        {
            DoorPosition = new Vector2(64, 64);
            Register = CreateRegister(content);
            ItemShelves = CreateShelves(4, content);

            // Marks every path-graph node lying under a shelf sprite as invalid, so planned paths
            // cannot cross a shelf; this must happen before CreateCustomers plans any paths. The
            // rectangle spans the sprite's pixel size from the shelf's top-left position.
            for (int i = 0; i < ItemShelves.Count; i++)
            {
                var shelfSprite = ItemShelves[i].GetComponent("sprite") as StaticSpriteComponent;
                Rectangle bounds = new Rectangle((int)ItemShelves[i].Position.X, (int)ItemShelves[i].Position.Y, shelfSprite.Sprite.Width, shelfSprite.Sprite.Height);
                for (int j = 0; j < PathPlanner.Graph.Nodes.Count; j++)
                {
                    // Node positions are truncated to ints, and Rectangle.Contains counts the left
                    // and top edges but not the right and bottom ones.
                    if (bounds.Contains(new Point((int)PathPlanner.Graph.Nodes[j].Position.X, (int)PathPlanner.Graph.Nodes[j].Position.Y)))
                    {
                        PathPlanner.Graph.Nodes[j].Index = GraphNode.InvalidNodeIndex;
                    }
                }
            }

            // The player and customers come after the shelves, since CreateBehavior reads
            // ItemShelves and CreateCustomers fills the spawn queue that Update drains.
            Player = CreatePlayer(content);
            CreateCustomers(content);
        }

        #region Methods

        float elapsed;

        /// <summary>
        /// Filled once by CreateCustomers and drained one entry per spawn; when it is empty, Update
        /// spawns nothing.
        /// </summary>
        Queue<CustomerData> customerSpawnQueue = new Queue<CustomerData>();
        /// <summary>
        /// Milliseconds of accumulated game time between spawns; the interval methods change it
        /// while the game runs.
        /// </summary>
        float interval = 6400;
        float total = 0;

        public void Update(GameTime gameTime)
        {
            // This uses only the Milliseconds component of the frame time, not the total. At about
            // 16 ms per frame, 6400 ms is about 400 frames per spawn.
            elapsed = gameTime.ElapsedGameTime.Milliseconds;
            total += elapsed;
            if (total >= interval)
            {
                if (customerSpawnQueue.Count > 0)
                {
                    CustomerData data = customerSpawnQueue.Dequeue();
                    SpawnCustomer(data);
                    // The timer resets only when a spawn happens, so with an empty queue total
                    // keeps growing.
                    total = 0;
                }
            }

            // The two calls split Customers in two, so each frame every spawned customer gets
            // IsGrowing set: true when it collides with the player, false otherwise. This
            // overrides any ToggleGrowth done between frames.
            MoodGrowth(CustomersInRadius(Player, true), true);
            MoodGrowth(CustomersInRadius(Player, false), false);
        }

        int preloadedCustomers = 64;
        int numberOfCustomers = 10;
        List<CustomerData> dataList = new List<CustomerData>();
        EntityPool pool = new EntityPool(200);

        public Entity CreateRegister(ContentManager content)
        {
             
            Entity register = new Entity();
            register.Position = new Vector2(8, 500);

            StaticSpriteComponent sprite = new StaticSpriteComponent("sprite");
            sprite.Sprite = content.Load<Texture2D>("Sprites//Stores//store1CounterWithRegister");
            register.AddComponent(sprite);
            entityManager.AddEntity(register);

            // Five fixed spots in a column at x = 8, handed out in rotation by FreeSpot; they must
            // be queued before customer behaviors are built.
            customerQ.Enqueue(new Vector2(8, 150));
            customerQ.Enqueue(new Vector2(8, 200));
            customerQ.Enqueue(new Vector2(8, 250));
            customerQ.Enqueue(new Vector2(8, 300));
            customerQ.Enqueue(new Vector2(8, 350));
            return register;
        }

        Queue<Vector2> customerQ = new Queue<Vector2>();
        
        /// <summary>
        /// Rotates the spot queue rather than reserving a spot. The first call returns (8,150) and
        /// moves it to the back, so the sixth call returns (8,150) again. Dequeue throws if
        /// CreateRegister has not filled the queue.
        /// </summary>
        public Vector2 FreeSpot()
        {
            Vector2 freeSpot = customerQ.Dequeue();
            customerQ.Enqueue(freeSpot);
            return freeSpot;
        }

        /// <summary>
        /// Creates four shelves at fixed positions, all sharing one loaded texture. Each is
        /// registered with the entity manager and returned in the order top-left, top-right,
        /// bottom-left, bottom-right.
        /// </summary>
        public List<Entity> CreateShelves(int n, ContentManager content)
        {
            Texture2D shelfSprite = content.Load<Texture2D>("Sprites//Stores//shelf_large");
            List<Entity> shelves = new List<Entity>();

            Entity topLeft = new Entity();
            var topLeftSprite = new StaticSpriteComponent("sprite");
            topLeftSprite.Sprite = shelfSprite;
            topLeft.AddComponent(topLeftSprite);
            topLeft.Position = new Vector2(210, 100);
            entityManager.AddEntity(topLeft);
            shelves.Add(topLeft);

            Entity topRight = new Entity();
            var topRightSprite = new StaticSpriteComponent("sprite");
            topRightSprite.Sprite = shelfSprite;
            topRight.AddComponent(topRightSprite);
            topRight.Position = new Vector2(820, 100);
            entityManager.AddEntity(topRight);
            shelves.Add(topRight);

            Entity bottomLeft = new Entity();
            var bottomLeftSprite = new StaticSpriteComponent("sprite");
            bottomLeftSprite.Sprite = shelfSprite;
            bottomLeft.AddComponent(bottomLeftSprite);
            bottomLeft.Position = new Vector2(210, 300);
            entityManager.AddEntity(bottomLeft);
            shelves.Add(bottomLeft);

            Entity bottomRight = new Entity();
            var bottomRightSprite = new StaticSpriteComponent("sprite");
            bottomRightSprite.Sprite = shelfSprite;
            bottomRight.AddComponent(bottomRightSprite);
            bottomRight.Position = new Vector2(820, 300);
            entityManager.AddEntity(bottomRight);
            shelves.Add(bottomRight);

            return shelves;
        }

        public Entity CreatePlayer(ContentManager content)
        {
            Entity player = new Entity();
            player.AddComponent(new InputComponent("input"));

            var playerSprite = new StaticSpriteComponent("sprite");
            playerSprite.Sprite = content.Load<Texture2D>("Sprites//Player//NewFranTest");
            player.AddComponent(playerSprite);

            player.AddComponent(new BoundingComponent("bounding"));
            var collision = new CollisionComponent("collision");
            // The player's collision radius is set to 128 * 128 = 16384, while a customer's is set
            // to 128. CustomersInRadius uses the player's component.
            collision.Radius = 128 * 128;
            player.AddComponent(collision);
            entityManager.AddEntity(player);

            return player;
        }

        /// <summary>
        /// Builds 64 fully configured customer entities and hands them back to the pool.
        /// SpawnCustomer then fetches entities and reads their "mood" and "sprites" components
        /// without adding them, so it relies on this preloading.
        /// </summary>
        public void CreateCustomers(ContentManager content)
        {
            Random random = new Random();

            List<Entity> customers = new List<Entity>();
            for (int i = 0; i < preloadedCustomers; i++)
            {
                Entity customer = pool.Fetch();
                var sBar = new StatusBarComponent("status");
                sBar.Sprite = content.Load<Texture2D>("Sprites//moodbar");
                customer.AddComponent(sBar);
                customer.AddComponent(new MoodComponent("mood"));
                customer.AddComponent(new PhysicsComponent("physics"));
                customer.AddComponent(new SteeringComponent("steering"));
                var customerSprite = new CustomerSpriteComponent("sprites");
                // Picks one of the four CustomerColor values, from 0 to 3, since Random.Next's
                // upper bound is exclusive.
                customerSprite.Color = (CustomerColor)random.Next(0, 4);
                customer.AddComponent(customerSprite);
                var customerCollision = new CollisionComponent("collision");
                customerCollision.Radius = 128;
                customer.AddComponent(customerCollision);
                customer.AddComponent(new ItemComponent("items"));

                BrainComponent brain = new BrainComponent("brain");
                customer.AddComponent(brain);
                // The behavior tree is built per entity and seeded by its ID, so it needs
                // ItemShelves and the register spots to exist already.
                var enter = CreateBehavior(customer);
                brain.Add(enter);

                customers.Add(customer);
            }

            for (int i = 0; i < preloadedCustomers; i++)
            {
                pool.Return(customers[i]);
            }

            // The first half of the data is named "Man" and the second half "Girl", which
            // overwrites the random name that GetRandomCustomerData chose. With 10 customers that
            // gives 5 of each.
            for (int i = 0; i < numberOfCustomers / 2; i++)
            {
                CustomerData data = GetRandomCustomerData();
                data.Name = "Man";
                dataList.Add(data);
            }
            for (int i = numberOfCustomers / 2; i < numberOfCustomers; i++)
            {
                CustomerData data = GetRandomCustomerData();
                data.Name = "Girl";
                dataList.Add(data);
            }

            // A Fisher-Yates shuffle of dataList. With 10 entries, n runs from 9 down to 1, and
            // each step swaps entry n with a random index k in [0, n], so the spawn order of the
            // names is mixed.
            int n = dataList.Count - 1;
            while (n > 0)
            {
                int k = random.Next(n + 1);
                Swap(n, k);
                n--;
            }

            for (int i = 0; i < dataList.Count; i++)
            {
                customerSpawnQueue.Enqueue(dataList[i]);
            }
        }

        /// <summary>
        /// Exchanges two entries of dataList in place; the shuffle in CreateCustomers calls it,
        /// possibly with index equal to randomIndex, which leaves the list unchanged.
        /// </summary>
        public void Swap(int index, int randomIndex)
        {
            var data1 = dataList[index];
            var data2 = dataList[randomIndex];
            dataList[randomIndex] = data1;
            dataList[index] = data2;
        }

        /// <summary>
        /// Takes an entity from the pool, places it at the door and copies mood, rates and name
        /// from the data. It then registers the entity so it is updated and counts in Customers for
        /// the radius checks and input methods.
        /// </summary>
        public void SpawnCustomer(CustomerData customerData)
        {      
            Entity customer = pool.Fetch();
            customer.Position = DoorPosition;
            var mood = customer.GetComponent("mood") as MoodComponent;
            mood.Mood = customerData.Mood;
            mood.MoodDecayRate = customerData.MoodDecayRate;
            mood.MoodGrowthRate = customerData.MoodGrowthRate;
            var customerSprite = customer.GetComponent("sprites") as CustomerSpriteComponent;
            customerSprite.CustomerName = customerData.Name;

            entityManager.AddEntity(customer);
            Customers.Add(customer);
        }

        public void MoodGrowth(List<Entity> customers, bool growing)
        {
            for (int i = 0; i < customers.Count; i++)
            {
                var mood = customers[i].GetComponent("mood") as MoodComponent;
                mood.IsGrowing = growing;
            }
        }
        
        /// <summary>
        /// Builds a Selector whose children, in order, are a Parallel and a Move to Vector2.Zero.
        /// The Parallel pairs a continuous ConditionCustomerMad check with a Sequence. That
        /// Sequence follows a path from Vector2.Zero to a shelf, waits 300 to 500 ms, and on some
        /// draws adds two more legs: to a second shelf, then to the next register spot.
        /// </summary>
        public Behavior CreateBehavior(Entity entity)
        {
            InitializeBehavior init = new InitializeBehavior(entity);
            // Seeded from the entity ID, so the same ID always yields the same shelf, wait time
            // and branch choice.
            MersenneTwister r = new MersenneTwister((uint)entity.ID);
            Vector2 position = ItemShelves[r.Next(0, ItemShelves.Count)].Position;
            Log.WriteLine(LogCategory.Game, position.ToString());
            Selector enter = new Selector();

            Move enterDoor = new Move();
            enterDoor.Accept(init);
            enterDoor.Destination = Vector2.Zero;

            Parallel visitRegister = new Parallel();
            Sequence continuousBehavior = new Sequence();
            ConditionCustomerMad condition = new ConditionCustomerMad();
            condition.IsContinuous = true;
            condition.Accept(init);
            visitRegister.Add(condition);
            visitRegister.Add(continuousBehavior);

            Behavior move = continuousBehavior.Add(new FollowPath()
            {
                Path = PathPlanner.CreatePathToPosition(Vector2.Zero, position)
            });
            move.Accept(init);

            Behavior wait = continuousBehavior.Add(new Wait()
            {
                Miliseconds = r.Next(300, 500)
            });
            
            // The extra legs are added only when the draw exceeds 40.
            if (r.Next(100) > 40)
            {
                // Seeded with the constant 328, so every customer taking this branch gets the same
                // second shelf index.
                MersenneTwister r3 = new MersenneTwister(328);
                Vector2 newPosition = ItemShelves[r3.Next(0, ItemShelves.Count)].Position;
                Behavior next = continuousBehavior.Add(new FollowPath()
                {
                    Path = PathPlanner.CreatePathToPosition(position, newPosition)
                });
                next.Accept(init);

                Behavior second = continuousBehavior.Add(new FollowPath()
                {
                    Path = PathPlanner.CreatePathToPosition(newPosition, FreeSpot())
                });
                second.Accept(init);
            }

            enter.Add(visitRegister);
            enter.Add(enterDoor);
            return enter;
        }

         /// <summary>
         /// Rolls a mood in r.Next(40, 80) and fixed decay and growth rates of 2 and 3. Each bonus
         /// is a fraction from NextDouble scaled by r.Next(100).
         /// </summary>
         public CustomerData GetRandomCustomerData()
        {
            CustomerData data = new CustomerData();
            MersenneTwister r = new MersenneTwister();

            data.Name = r.Next(1, 100) >= 50 ? "Man" : "Girl";
            data.Mood = r.Next(40, 80);
            data.MoodDecayRate = 2;
            data.MoodGrowthRate = 3;

            data.SameItemBonus = r.NextDouble() * r.Next(100);
            data.SimilarItemBonus = r.NextDouble() * r.Next(100);

            return data;
        }

        /// <summary>
        /// Returns the customers whose Collide result against the given entity's "collision"
        /// component equals inRadius. Passing false therefore returns those not colliding, and both
        /// calls together cover all of Customers.
        /// </summary>
        public List<Entity> CustomersInRadius(Entity entity, bool inRadius)
        {
            CollisionComponent player = entity.GetComponent("collision") as CollisionComponent;
            List<Entity> customersInRadius = new List<Entity>();

            for (int i = 0; i < Customers.Count; i++)
            {
                if (player.Collide(Customers[i]) == inRadius)
                {
                    customersInRadius.Add(Customers[i]);
                }
            }
            return customersInRadius;
        }
        #endregion
        
        #region Input Methods

        /// <summary>
        /// Flips IsGrowing on every spawned customer; Update sets this flag again on the next
        /// frame.
        /// </summary>
        public void ToggleGrowth()
        {
            for (int i = 0; i < Customers.Count; i++)
            {
                var mood = Customers[i].GetComponent("mood") as MoodComponent;
                if (mood.IsGrowing)
                {
                    mood.IsGrowing = false;
                }
                else
                    mood.IsGrowing = true;
            }
        }

        /// <summary>
        /// Flips IsDecaying on every spawned customer; nothing else in this class sets that flag.
        /// </summary>
        public void ToggleDecay()
        {
            for (int i = 0; i < Customers.Count; i++)
            {
                var mood = Customers[i].GetComponent("mood") as MoodComponent;
                if (mood.IsDecaying)
                {
                    mood.IsDecaying = false;
                }
                else
                    mood.IsDecaying = true;
            }
        }

        /// <summary>
        /// Changes the spawn interval that Update compares against accumulated milliseconds; a
        /// larger value means slower spawns.
        /// </summary>
        public void IncreaseInterval(int amount)
        {
            interval += amount;
        }

        /// <summary>
        /// A smaller interval makes Update spawn sooner; the value is not clamped.
        /// </summary>
        public void DecreaseInterval(int amount)
        {
            interval -= amount;
        }

        /// <summary>
        /// Affects only customers already in Customers; later spawns take MoodGrowthRate from their
        /// CustomerData instead.
        /// </summary>
        public void IncreaseMoodGrowthRate(double amount)
        {
            for (int i = 0; i < Customers.Count; i++)
            {
                var mood = Customers[i].GetComponent("mood") as MoodComponent;
                mood.MoodGrowthRate += amount;
            }
        }

        public void DecreaseMoodGrowthRate(double amount)
        {
            for (int i = 0; i < Customers.Count; i++)
            {
                var mood = Customers[i].GetComponent("mood") as MoodComponent;
                mood.MoodGrowthRate -= amount;
            }
        }

        /// <summary>
        /// Affects only customers already spawned; new spawns take MoodDecayRate from their
        /// CustomerData.
        /// </summary>
        public void IncreaseMoodDecayRate(double amount)
        {
            for (int i = 0; i < Customers.Count; i++)
            {
                var mood = Customers[i].GetComponent("mood") as MoodComponent;
                mood.MoodDecayRate += amount;
            }
        }

        public void DecreaseMoodDecayRate(double amount)
        {
            for (int i = 0; i < Customers.Count; i++)
            {
                var mood = Customers[i].GetComponent("mood") as MoodComponent;
                mood.MoodDecayRate -= amount;
            }
        }

        /// <summary>
        /// Changes PhysicsComponent.MaxSpeed on each spawned customer; entities still in the pool
        /// keep their current value.
        /// </summary>
        public void IncreaseSpeed(int amount)
        {
            for (int i = 0; i < Customers.Count; i++)
            {
                var physics = Customers[i].GetComponent("physics") as PhysicsComponent;
                physics.MaxSpeed += amount;
            }
        }

        public void DecreaseSpeed(int amount)
        {
            for (int i = 0; i < Customers.Count; i++)
            {
                var physics = Customers[i].GetComponent("physics") as PhysicsComponent;
                physics.MaxSpeed -= amount;
            }
        }

        #endregion
    }
}
