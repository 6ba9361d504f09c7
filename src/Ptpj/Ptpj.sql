CREATE TABLE IF NOT EXISTS Qd (Id serial PRIMARY KEY, Pinming text, Danwei text, Shuliang double precision, Danjia decimal, Jine decimal);
CREATE TABLE IF NOT EXISTS Qdzong (Id serial PRIMARY KEY, Rq timestamp, Dwmch text, Je decimal, Kpr text);
